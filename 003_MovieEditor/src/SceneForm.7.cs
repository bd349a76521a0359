/*
 * Runs one scene-editing window: it owns the engine scene wrapper (`m_Scene`), hosts a
 * `ViewControlForm` as a child control inside `groupPanel1`, and registers itself with
 * `PlotDataManager` so that broadcasts from other views reach `UpdateView`. Toolbar and
 * context-menu handlers read the current selection list and turn clicks into `PlotDataManager`,
 * `CommandHelper` or engine calls. Multi-element edits are wrapped in `KHistoryManager` groups so
 * they undo as one step. The scene is created lazily by `LoadScene`, and most engine-forwarding
 * methods do nothing until then. Closing is gated by `m_bCanClose`: without it the main form
 * decides; with it the form saves its layout, releases the scene and unregisters from
 * `PlotDataManager`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ResourcePack;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using MovieEditor.History;
using MovieEditor.DataLayer;
using MovieEditor.ResourceExplorer;
using MovieEditor.Properties;
using MovieEditor.Environment;
using MovieEngineCLR;

namespace MovieEditor
{
    /// <summary>
    /// Acts both as a form and as a `PlotDataManager` view. It receives change broadcasts through
    /// `UpdateView` and sends its own changes with itself as sender, so it can skip its own echoes.
    /// </summary>
    public class SceneForm : Office2007Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Owning main form, assigned through `MovieMainForm`. The close path dereferences it
        /// (`OnCloseSceneFrom`, `sceneform`), and so do the MDI switch (`MdiParent`, `Owner`,
        /// `sceneList.MapId`), so it must be set before any of these run.
        /// </summary>
        private MainForm m_MainForm;
        /// <summary>
        /// Engine scene wrapper. It is null until `LoadScene` creates it and is set back to null
        /// during a permitted close. The forwarding methods below check it and silently do nothing
        /// while it is null.
        /// </summary>
        private KGSceneCLR m_Scene;
        /// <summary>
        /// Render-view host created in the constructor by `InitViewFrom`. Layout, resolution and
        /// camera-view methods use it without a null check.
        /// </summary>
        private ViewControlForm m_viewControlForm;
        /// <summary>
        /// Environment editor window, created on the first weather click and recreated when its
        /// `IsShow` reports false. It is closed together with this form.
        /// </summary>
        private KEnvMainForm m_EnvMainForm;
        private SettingForm m_SettingForm;
        /// <summary>
        /// Record panel, opened at most once at a time. A disposed instance is replaced on the next
        /// click.
        /// </summary>
        private MovieRecPanel m_RecPanel;
        /// <summary>
        /// Resolution panel, kept as a single instance in the same way as the record panel: a new
        /// one is made only when it is null or disposed.
        /// </summary>
        private KSolutionRatePanel m_SolutionRatePanel;
        /// <summary>
        /// Copy/paste window. It is recreated only after it has been disposed.
        /// </summary>
        private CopyPasteForm m_CopyPasteForm;
        /// <summary>
        /// Render-option panel, built with the scene that is current when it is first opened.
        /// </summary>
        private KSceneOptionPanel m_SceneOptionPanel;
        /// <summary>
        /// Current selection as element IDs. It is null until the first `ElementsSelected`
        /// broadcast and is then replaced by the list object carried in that event, not a copy.
        /// Removals in `OnObjectRemoved` therefore change that shared list too.
        /// </summary>
        private List<uint> m_listSelectedElements;
        /// <summary>
        /// Close gate read by `SceneForm_FormClosing`. False sends the decision to the main form;
        /// true runs the full teardown.
        /// </summary>
        public bool m_bCanClose;

        public SceneForm()
        {
            InitializeComponent();
            InitViewFrom();
            // Must follow `InitViewFrom`, because `RestoreLayout` sizes and docks
            // `m_viewControlForm`, which does not exist before that call.
            RestoreLayout();

            // Attached before the first item is selected so the selection below raises the event.
            // At that point `m_Scene` is still null, so the handler returns without calling the
            // engine.
            comboBoxCoord.SelectedIndexChanged += new EventHandler(comboBoxCoord_SelectedIndexChanged);
            // Registers this form to receive `UpdateView` broadcasts. It is undone by `RemoveView`
            // on close.
            PlotDataManager.Instance.AddView(this);
            // Selects index 0, the world item, because the designer adds the world item before the
            // local item.
            comboBoxCoord.SelectedItem = comboBoxCoord.Items[0];
        }

        /// <summary>
        /// Passes the combo index straight through as the engine's coordinate mode. With the
        /// designer's item order, world gives 0 and local gives 1. Changes made before a scene is
        /// loaded are not forwarded and take effect only on the next selection change.
        /// </summary>
        void comboBoxCoord_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Scene == null)
            {
                return;
            }
            if (comboBoxCoord.SelectedItem == null)
            {
                return;
            }
            int nCoordMode = comboBoxCoord.SelectedIndex;
            m_Scene.SetCoordMode(nCoordMode);
        }

        /// <summary>
        /// Reads back the keys that `SaveLayoutSetting` and `SetResolutionRatio` write. The view
        /// size and dock go first, then the form's location, window state and size.
        /// </summary>
        public void RestoreLayout()
        {
            m_viewControlForm.Width = Settings.Default.ViewFormWidth;
            m_viewControlForm.Height = Settings.Default.ViewFormHeight;
            m_viewControlForm.Dock = Settings.Default.ViewFormDockStyle;

            this.DesktopLocation = Settings.Default.SceneFormLoc;
            this.WindowState = Settings.Default.SceneFormWinState;
            this.Height = Settings.Default.SceneFormHeight;
            this.Width = Settings.Default.SceneFormWidth;
        }

        /// <summary>
        /// Embeds the view form inside `groupPanel1`. `TopLevel` must be false before a `Form` can
        /// be added to another control's `Controls` collection; WinForms rejects a top-level form
        /// there. `Show` is still needed because a child form starts hidden.
        /// </summary>
        void InitViewFrom()
        {
            m_viewControlForm = new ViewControlForm(this);
            m_viewControlForm.TopLevel = false;
            this.groupPanel1.Controls.Add(m_viewControlForm);

            m_viewControlForm.Show();
        }

        public MainForm MovieMainForm
        {
            get
            {
                return m_MainForm;
            }
            set
            {
                m_MainForm = value;
            }
        }

        /// <summary>
        /// Exposes `bar2`, the bar holding play, stop, the speed box and the start-frame box. Other
        /// code can hide or show it, as `FullScreen` does.
        /// </summary>
        public DevComponents.DotNetBar.Bar ToolBarPlay
        {
            get
            {
                return this.bar2;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, and it can be null before the first selection event.
        /// Callers that change it change this form's selection.
        /// </summary>
        public List<uint> SelectedElements
        {
            get
            {
                return m_listSelectedElements;
            }
        }

        public KGSceneCLR Scene
        {
            get
            {
                return m_Scene;
            }
        }

        public ViewControlForm viewControlForm
        {
            get
            {
                return m_viewControlForm;
            }
        }

        /// <summary>
        /// Casts the move state to `int` for the engine and passes the execution state unchanged.
        /// This is a no-op when no scene is loaded.
        /// </summary>
        public void MoveCamera(CAMERA_MOVE_STATE camMoveState, int nExecState)
        {
            if (m_Scene != null)
            {
                m_Scene.SetCamareMoveState((int)camMoveState, nExecState);
            }
        }

        /// <summary>
        /// Generic engine action forwarder. For example, the zoom button calls it with
        /// `ZOOM_TO_OBJECT` and zeros for the state and both parameters.
        /// </summary>
        public void SceneExecAction(EXEACTION nAction, int nExecState, int wParam, int lParam)
        {
            if (m_Scene != null)
            {
                m_Scene.ExecAction((int)nAction, nExecState, wParam, lParam);
            }
        }

        /// <summary>
        /// Returns the engine's window ID, or -1 when no scene exists. The handle is converted to
        /// `int` before being widened to `long`, so its value must fit in 32 bits.
        /// </summary>
        public int AddOutputWindow(string text, IntPtr nHandle, OUTPUTWND nType)
        {
            int nOutputWindowId = -1;
            if (m_Scene != null)
            {
                nOutputWindowId = m_Scene.AddOutputWindow(text, (long)(int)nHandle, (int)nType);
            }
            return nOutputWindowId;
        }

        public void SetCurOutputWindow(int OutputWindowId)
        {
            if (m_Scene != null)
            {
                m_Scene.SetCurOutputWindow(OutputWindowId);
            }
        }

        public void SetPrimaryWindow(int nOutputWindowID)
        {
            if (m_Scene != null)
            {
                m_Scene.SetPrimaryWindow(nOutputWindowID);
            }
        }

        /// <summary>
        /// Puts the chosen resource "in hand" as an actor object. It passes `uint.MaxValue` as the
        /// fourth argument, the same value the pack handler treats as an element having no
        /// `ParentID`.
        /// </summary>
        public void LoadObjInHand(string fileName, EnumResourceType eResourceType, int nResourceId)
        {
            CommandHelper.LoadObjInHand(fileName,
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_ACTOR,
                uint.MaxValue,
                eResourceType,
                nResourceId);
        }

        /// <summary>
        /// Reuses an existing scene wrapper if there is one, so a second call loads the new map
        /// into the same wrapper. The wrapper's environment becomes the global
        /// `EngineLayer.environment` that other code reads.
        /// </summary>
        public void LoadScene(SceneList sceneLst)
        {
            if (m_Scene == null)
            {
                m_Scene = new KGSceneCLR();
            }
            m_Scene.LoadMap(sceneLst.FilePath);
            m_Scene.SetActiveEnvironment();
            EngineLayer.environment = m_Scene.GetEnvironment();

            // Makes probe slot 0 current and fills it from the loaded map. This requires
            // `m_envProbeList` to already contain an entry at index 0.
            EditorLayer.CurrEnvProbeIndex = 0;
            // The entry is read into a local, filled in from the environment's diffuse and
            // specular textures and sun-light values, and then stored back into slot 0 at the end.
            EditorLayer.EnvProbeParam probeParam = EditorLayer.m_envProbeList[0];
            probeParam.SetDiffTexPath(EngineLayer.environment.GetDiffuseEnvironment());
            probeParam.SetSpecTexPath(EngineLayer.environment.GetSpecularEnvironment());
            probeParam.bEnvParamAvaliable = true;
            // The three `ref` arguments receive the sun direction's X, Y and Z components directly
            // in the probe fields.
            EngineLayer.environment.GetDirection_SunLight(ref probeParam.fLightDirectionX, ref probeParam.fLightDirectionY, ref probeParam.fLightDirectionZ);
            probeParam.nDirectLightColor = EngineLayer.environment.GetDffiuseColor_SunLight();
            probeParam.fDirectLightBrightness = EngineLayer.environment.GetDiffuseIntensity_SunLight();
            EditorLayer.m_envProbeList[0] = probeParam;

            // Runs only after the map and environment are in place. Plot properties are rebuilt, a
            // render view is added, and then `SceneViewAdded` with the map ID is broadcast.
            // Because this form is the sender, its own `UpdateView` ignores the broadcast.
            PlotDataManager.Instance.PlotData.ReCreatePlotProperty();
            m_viewControlForm.AddView();
            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.SceneViewAdded, sceneLst.MapId, null);
        }

        /// <summary>
        /// The engine is resized only when a scene exists, but the plot resolution is updated every
        /// time, even before a scene is loaded.
        /// </summary>
        public void ResizeWindow(int nWidth, int nHeight)
        {
            if (m_Scene != null)
            {
                m_Scene.OnResizeWindow();
            }
            PlotDataManager.Instance.SetPlotResolution(nWidth, nHeight);
        }

        /// <summary>
        /// The removal is broadcast before the engine drops the window, and both steps are skipped
        /// when there is no scene. The broadcast carries null payloads, not the window ID.
        /// </summary>
        public void RemoveOutputWindow(int OutputWindowID)
        {
            if (m_Scene != null)
            {
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.SceneViewRemoved, null, null);
                m_Scene.RemoveOutputWindow(OutputWindowID);
            }
        }

        #region IView Members

        /// <summary>
        /// Broadcasts sent by this form return immediately, which keeps its own changes from being
        /// applied twice. Event IDs not listed in the switch are ignored. Any exception from a
        /// handler is shown in a message box instead of travelling back into the broadcaster.
        /// </summary>
        public void UpdateView(object pSender, MovieEditor.DataLayer.PlotEventArg e)
        {
            if(pSender == this)
            {
                return;
            }
   
            try
            {
                switch (e.EventId)
                {
                    case MovieEditor.DataLayer.ViewEventId.ElementsSelected:
                        OnElementsSelected(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ObjectRemoved:
                        OnObjectRemoved(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.EditStateChanged:
                        OnStateChanged(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.EditBindTrans:
                        OnEditBindTrans(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ShowCameraView:
                        OnShowCameraView(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.UnShowCameraView:
                        OnUnShowCameraView(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case MovieEditor.DataLayer.ViewEventId.AfterLoadScene:
                        // The environment is null after this form closes, so the switch is
                        // attempted only while one is published.
                        if(EngineLayer.environment != null)
                            EngineLayer.environment.SwitchPlayerEnvironment(1);
                        break;
                }
            }
            catch (Exception ex)
            {
                string strText = "SceneForm::UpdateView :" + ex.Message + "";
                MessageBox.Show(strText);
            }

        }


        /// <summary>
        /// Stores the list carried by the event as the new selection. Any other `Param1` type
        /// leaves the previous selection in place.
        /// </summary>
        void OnElementsSelected(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (e.Param1 is MovieEditor.DataLayer.ElementsSelectedParam)
            {
                MovieEditor.DataLayer.ElementsSelectedParam param;
                param = e.Param1 as MovieEditor.DataLayer.ElementsSelectedParam;
                m_listSelectedElements = param.listSelectElements;
            }
        }

        /// <summary>
        /// Does nothing before the first selection, and this includes skipping the camera-view
        /// removal below. `List.Remove` drops only the first matching ID and quietly does nothing
        /// if the ID is absent.
        /// </summary>
        void OnObjectRemoved(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }
            if (e.Param1 is MovieEditor.DataLayer.KElement)
            {
                MovieEditor.DataLayer.KElement element = e.Param1 as MovieEditor.DataLayer.KElement;
                m_listSelectedElements.Remove(element.ID);

                // A removed camera also loses its camera view in the view host, using the element
                // ID as the key.
                if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                {
                    m_viewControlForm.RemoveCameraView(element.ID);
                }
            }
        }

        /// <summary>
        /// Sets the play button's look from the editor state. REC disables it and shows image 14
        /// (the play icon key). PLAY enables it and shows image 15 (the pause icon key). Every
        /// other state enables it with the play icon. Payloads that are not this enum are ignored.
        /// </summary>
        void OnStateChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState state = (EnumMovieEditorState)e.Param1;
                if (state == EnumMovieEditorState.MES_REC)
                {
                    this.buttonItemPlay.Enabled = false;
                    buttonItemPlay.ImageIndex = 14;
                    return;
                }
                if (state == EnumMovieEditorState.MES_PLAY)
                {
                    buttonItemPlay.ImageIndex = 15;
                    this.buttonItemPlay.Enabled = true;
                    return;
                }

                buttonItemPlay.ImageIndex = 14;
                this.buttonItemPlay.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Moves the shared history exactly one step forward (`bRedo` true) or back.
        /// </summary>
        public void OnUndoRedo(bool bRedo)
        {
            if (bRedo)
            {
                KHistoryManager.Instance.Redo(1);
            }
            else
            {
                KHistoryManager.Instance.Undo(1);
            }
        }
        /// <summary>
        /// Two paths. With `m_bCanClose` false, `OnCloseSceneFrom` returning false cancels the
        /// close. With it true, the form tears down the scene and its child windows and detaches
        /// from the main form.
        /// </summary>
        void SceneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(m_bCanClose)
            {
                if (m_Scene!=null)
                {
                    // Layout is saved first, while the form and view still have their final sizes.
                    SaveLayoutSetting();
                    // Plot data is cleared before the engine scene is released.
                    // `EngineLayer.environment` is nulled last so the `AfterLoadScene` handling
                    // skips it from then on.
                    PlotDataManager.Instance.ClearPloatData();
                    m_Scene.ReleaseScene();
                    m_Scene = null;
                    PlotDataManager.Instance.RemoveView(this);
                    EngineLayer.environment = null;
                }
                if (m_SettingForm != null)
                {
                    m_SettingForm.Close();
                }

                if (m_EnvMainForm != null)
                {
                    m_EnvMainForm.Close();
                }


                // Clears the main form's reference to this window. This runs on every permitted
                // close, including when no scene was ever loaded.
                m_MainForm.sceneform = null;
            }
            else
            {
                if (!m_MainForm.OnCloseSceneFrom())
                {
                    e.Cancel = true;
                }
            }
           
        }

        /// <summary>
        /// Loads the picked resource into hand. The explicit cast needs `e.Value` to be a
        /// `KResourceInfo` or null. A null value returns without loading.
        /// </summary>
        public void OnResouceSelectEvent(object sender, ResourceSelectEventArgs e)
        {

            KResourceInfo resource = (KResourceInfo)e.Value;
            if (resource == null)
            {
                return;
            }

            // Converts the resource-pack type into the editor's `EnumResourceType` before handing
            // it to `LoadObjInHand`.
            EnumResourceType resourcetype = RTConvert.RTtoERT(resource.ResourceType);

            LoadObjInHand(resource.Path, resourcetype, resource.ResourceID);
        }

        /// <summary>
        /// 显示物件或控件的下拉菜单
        /// </summary>
        public void ShowContextMenu()
        {

            // The menu is not shown at all when it is disabled or when no selection has arrived
            // yet (null list). An empty list still shows it, with the selection-dependent items
            // disabled.
            if(!ObjectPopupMenu.Enabled)
            {
                return;
            }
            bool enable = false; 
            if (m_listSelectedElements == null)
            {
                return;
            }
            // For example, two selected elements enable add-to-group, set-initial-transform, copy
            // and unpack. Paste depends only on whether the copy manager holds something.
            enable = m_listSelectedElements.Count > 0;

            button_AddToAniGoup.Enabled = enable;
            buttonItem_SetIniTrans.Enabled = enable;
            buttonItemCopy.Enabled = enable;
            buttonItemPaste.Enabled = KCopyManager.Instance.EnabledPaste;

            buttonItem_UnPackObject.Enabled = enable;
            // This `>= 1` test gives the same result as `enable` above, so pack and unpack are
            // enabled together.
            buttonItem_PackObject.Enabled = (m_listSelectedElements.Count >= 1);
            
            //判断是不是换玩家选项
            bool bShowChangePlayerItem = false;
            // The body-change submenu appears only when exactly one element is selected, it
            // resolves to an element, and that element is a player. This matches the
            // single-selection check in the `buttonItemM1`/`M2`/`F1`/`F2` handlers.
            if (m_listSelectedElements.Count == 1)//选中的Element数量等于1
            {
                uint eid = m_listSelectedElements[0];
                KElement element = PlotDataManager.Instance.PlotData.GetElement(eid);
                if (element != null)//element有效
                {
                    bShowChangePlayerItem = (element.MovieObject.Type == EnumObjectType.MOT_PLAYER);//判断求是玩家
                }
            }
            buttonItemChangeBody.Visible = bShowChangePlayerItem;//设置可视

            // Opens at the cursor's screen position.
            ObjectPopupMenu.PopupMenu(Control.MousePosition);
        }

        /// <summary>
        /// Iterates over a copy of the selection. Changing a `List` during `foreach` throws
        /// `InvalidOperationException`, and the manager call could update the selection through a
        /// broadcast.
        /// </summary>
        private void button_AddToAniGoup_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }

            List<uint> arrElements = new List<uint>();
            arrElements.AddRange(m_listSelectedElements);

            foreach (uint id in arrElements)
            {
                KElement element = PlotDataManager.Instance.PlotData.GetElement(id);

                if (element == null)
                {
                    continue;
                }
                EnumObjectType Type = element.MovieObject.Type;
                // Only these eight object types are added to an animation group: status, group,
                // material, camera, global, and the three light types. Elements of any other type,
                // and IDs that no longer resolve, are skipped silently.
                if (Type == EnumObjectType.MOT_STATUS
                    || Type == EnumObjectType.MOT_GROUP
                    || Type == EnumObjectType.MOT_MATERIAL
                    || Type == EnumObjectType.MOT_CAMERA
                    || Type == EnumObjectType.MOT_GLOBAL
                    || Type == EnumObjectType.MOT_POINTLIGHT
                    || Type == EnumObjectType.MOT_DIRECTIONALLIGHT
                    || Type == EnumObjectType.MOT_SPOTLIGHT
                    )
                {
                    PlotDataManager.Instance.AddElementAniGroup(id);
                }               
            }
        }

        /// <summary>
        /// Performs the same type-filtered add-to-animation-group as `button_AddToAniGoup_Click`,
        /// with an extra early return for an empty selection.
        /// </summary>
        void Button_addActionBind_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }

            if (m_listSelectedElements.Count <= 0)
            {
                return;
            }

            List<uint> arrElements = new List<uint>();
            arrElements.AddRange(m_listSelectedElements);

            foreach (uint id in arrElements)
            {
                KElement element = PlotDataManager.Instance.PlotData.GetElement(id);

                if (element == null)
                {
                    continue;
                }

                EnumObjectType Type = element.MovieObject.Type;

                if (Type == EnumObjectType.MOT_STATUS
                    || Type == EnumObjectType.MOT_GROUP
                    || Type == EnumObjectType.MOT_MATERIAL
                    || Type == EnumObjectType.MOT_CAMERA
                    || Type == EnumObjectType.MOT_GLOBAL
                    || Type == EnumObjectType.MOT_POINTLIGHT
                    || Type == EnumObjectType.MOT_DIRECTIONALLIGHT
                    || Type == EnumObjectType.MOT_SPOTLIGHT
                    )
                {
                    PlotDataManager.Instance.AddElementAniGroup(id);
                }

            }
        }

        /// <summary>
        /// Copies each selected object's local transform into its initial transform, all inside one
        /// history group. Cameras also get their current target position copied into the target's
        /// initial position.
        /// </summary>
        private void buttonItem_SetIniTrans_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }

            if (m_listSelectedElements.Count <= 0)
            {
                return;
            }
            // `BeginGroup` is paired with the `EndGroup` after the `catch`, so the group is closed
            // even when an element throws. An exception stops the loop, but changes already made
            // stay in the group.
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                // Iterates over the live selection, not a copy, unlike the add-to-group handler.
                foreach (uint id in m_listSelectedElements)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
                    if (element == null)
                    {
                        continue;
                    }
                    object property = element.MovieObject[EnumPropertyType.EPT_Object_Trans];

                    KTRSValue ktrs = CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans) as KTRSValue;
                    // The value is cloned so the stored initial transform does not share an object
                    // with the transform read from `CommandHelper`.
                    PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_InitTrans, ktrs.Clone());

                    if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                    { 
                        Positon3D positon = (Positon3D)element.MovieObject[EnumPropertyType.EPT_Object_CameraTarget_Trans];
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, positon);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_SetIniTrans_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup(); 
        }

        /// <summary>
        /// Acts only on the first selected element, and only if it is a camera. It passes -1 as the
        /// output window, whereas `OnValueChanged` passes the ID of the camera's own view.
        /// </summary>
        public void SynchronizeCamera()
        {
            if (SelectedElements == null)
            {
                return;
            }

            if (SelectedElements.Count < 1)
            {
                return;
            }

            //目前同步视角只支持第1个物件
            uint id = SelectedElements[0];
            KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
            if (element == null)
            {
                return;
            }
            if (element.MovieObject == null)
            {
                return;
            }
            if (element.MovieObject.Type != EnumObjectType.MOT_CAMERA)
            {
                return;
            }

            CommandHelper.SynchronizeCamera(element.MovieObject.ID, -1);
        }

        /// <summary>
        /// Flips the first selected camera's visibility. For example, a stored `true` is written
        /// back as `false` through `ChangeObjectValue`, so other views hear of it. The unboxing
        /// cast requires the property to hold a `bool`.
        /// </summary>
        public void SetCameraVisible()
        {
            if (SelectedElements == null)
            {
                return;
            }

            if (SelectedElements.Count < 1)
            {
                return;
            }
            uint id = SelectedElements[0];
            KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
            if (element == null)
            {
                return;
            }
            if (element.MovieObject == null)
            {
                return;
            }
            if (element.MovieObject.Type != EnumObjectType.MOT_CAMERA)
            {
                return;
            }

            bool visible = !(bool)element.MovieObject[EnumPropertyType.EPT_Object_Visable];
            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, visible);
        }

        /// <summary>
        /// Hands the live selection list to the copy manager. Paste is enabled later based on the
        /// manager's state.
        /// </summary>
        private void buttonItemCopy_Click(object sender, EventArgs e)
        {
            KCopyManager.Instance.Copy(m_listSelectedElements);
        }

        private void buttonItemPaste_Click(object sender, EventArgs e)
        {
            KCopyManager.Instance.Paste();
        }

        /// <summary>
        /// Shared by the select, move, rotate and scale buttons through `AppCommandState`. Each
        /// button's `CommandParameter` text is parsed by name, and it must exactly match an
        /// `EnumMovieEditorState` member (the match is case-sensitive) or `Enum.Parse` throws.
        /// Parameters that are not strings are ignored.
        /// </summary>
        private void AppCommandState_Executed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ICommandSource source = sender as DevComponents.DotNetBar.ICommandSource;
            if(source.CommandParameter is string )
            {
              EnumMovieEditorState state = (EnumMovieEditorState)Enum.Parse(typeof(EnumMovieEditorState), source.CommandParameter.ToString());

                PlotDataManager.Instance.ChangeMovieEditorState(this, state);
            }
        }

        /// <summary>
        /// The first click creates and shows the environment editor. Later clicks recreate it only
        /// when `IsShow` is false, so a click while it is showing does nothing. It receives the
        /// current `m_Scene`, which may be null.
        /// </summary>
        private void buttonItemWeather_Click(object sender, EventArgs e)
        {
            if (m_EnvMainForm == null)
            {
                m_EnvMainForm = new KEnvMainForm(m_Scene);
                m_EnvMainForm.Show(this);

                return;
            }
            if (!m_EnvMainForm.IsShow)
            {
                m_EnvMainForm = new KEnvMainForm(m_Scene);
                m_EnvMainForm.Show(this);
            }
        }


        private void buttonItemCurve_Click(object sender, EventArgs e)
        {
        }

        private void ShowCurveDataEditPanel()
        {
        }


         /// <summary>
         /// Remembers the flag so `EnableStateButton` does not re-enable `bar3` after the tool
         /// buttons have been turned off.
         /// </summary>
         public void EnableToolButton(bool bEnable)
         {
             m_bEnableBar3 = bEnable;
             bar3.Enabled = bEnable;

             buttonItemPlacePlayer.Enabled = bEnable;
         }

         /// <summary>
         /// PLAY and REC disable the editing bars and every other state enables them. For example,
         /// PAUSE gives `bEnable` = true. `bar3` is touched only while `m_bEnableBar3` is set, but
         /// `bar1` follows the state every time.
         /// </summary>
         void EnableStateButton(EnumMovieEditorState _state)
         {
             bool bEnable = false;
             if (_state != EnumMovieEditorState.MES_PLAY
                  && _state != EnumMovieEditorState.MES_REC)
             {
                 bEnable = true;
             }
             if (m_bEnableBar3)
             {
                 bar3.Enabled = bEnable;
             }
             bar1.Enabled = bEnable;
        
             
         }

         /// <summary>
         /// At most one of the four tool buttons ends up checked. States other than these four,
         /// such as PLAY, uncheck all of them.
         /// </summary>
         void EditStateChecked(EnumMovieEditorState _state)
         {
             buttonItemSelect.Checked = (_state == EnumMovieEditorState.MES_SELECT);
             buttonItemMove.Checked = (_state == EnumMovieEditorState.MES_MOVE);
             buttonItemRotate.Checked = (_state == EnumMovieEditorState.MES_ROTATE);
             buttonItemScale.Checked = (_state == EnumMovieEditorState.MES_SCALE);
         }

         /// <summary>
         /// Updates the bar enabling before the check marks. Both derive only from the given state.
         /// </summary>
         public void SetEditState(EnumMovieEditorState _State)
         {
             EnableStateButton(_State);
             EditStateChecked(_State);
         }


        #region 按钮消息响应函数
        //全屏显示
        private void buttonItemFullScreen_Click(object sender, EventArgs e)
        {
            // Sent with a null sender, so `UpdateView`'s self-skip does not filter it out for this
            // form.
            MovieEditor.DataLayer.PlotEventArg et = new MovieEditor.DataLayer.PlotEventArg(MovieEditor.DataLayer.ViewEventId.FullScreen, null);
            PlotDataManager.Instance.UpdateAllView(null, et);
        }

        //播放
        private void buttonItemPlay_Click(object sender, EventArgs e)
        {
            // Play works as a toggle. REC is ignored, PLAY becomes PAUSE, and PAUSE resumes PLAY.
            // Any other state first applies the start-frame box to the timeline and then starts
            // playing.
            EnumMovieEditorState state = PlotDataManager.Instance.EditorState;

            if (state == EnumMovieEditorState.MES_REC)
            {
                return;
            }
            //播放或暂停
            if (state == EnumMovieEditorState.MES_PLAY)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE);
            }
            else if (state == EnumMovieEditorState.MES_PAUSE)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY);
            }
            else
            {
                try
                {
                    // For example, "120" sets `TimeShaft` to 120. An empty or non-numeric box
                    // throws, the empty `catch` swallows it, and playback starts from the
                    // unchanged `TimeShaft`.
                    int nNewTime = int.Parse(textBoxItem_StartFrame.TextBox.Text);
                    PlotDataManager.Instance.TimeShaft = nNewTime;
                }
                catch { }
                
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY);

            }
        }

        private void buttonItemfloor_Click(object sender, EventArgs e)
        {
            CommandHelper.ObjectDropToFloor();
        }

        private void buttonItemZoom_Click(object sender, EventArgs e)
        {

            // Does nothing when no scene is loaded, because `SceneExecAction` checks `m_Scene`.
            SceneExecAction(EXEACTION.ZOOM_TO_OBJECT, 0, 0, 0);
        }

        private void buttonItemMdi_Click(object sender, EventArgs e)
        {
            ChangeMdiState(!m_bMdiMode);
        }

        /// <summary>
        /// Re-hosts the form between MDI-child and owned floating window. The camera data update is
        /// bracketed (true before, false after), and all render views are removed before
        /// re-parenting and re-added afterwards. Calling it with the current mode returns at once.
        /// </summary>
        public void ChangeMdiState(bool bMdi)
        {
            if (m_bMdiMode == bMdi)
            {
                return;
            }
            PlotDataManager.Instance.UpdataCameraData(true);
            m_bMdiMode = bMdi;
            this.m_viewControlForm.RemoveAllView();
            // MDI mode ends maximized inside the main form at (0,0). Floating mode ends as a
            // normal, owned window at (3,3). In each branch the window state is set before and
            // after the parent change.
            if (m_bMdiMode)
            {
                this.WindowState = FormWindowState.Normal;
                this.Owner = null;
                this.TopLevel = false;
                this.MdiParent = m_MainForm;
                this.Location = new Point(0, 0);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.MdiParent = null;
                this.Owner = m_MainForm;
                this.Location = new Point(3,3);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }


            this.m_viewControlForm.AddView();
            // Uses `m_MainForm.sceneList.MapId`, so the main form must have a current scene list
            // here.
            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.SceneViewAdded,this.m_MainForm.sceneList.MapId,null);
            PlotDataManager.Instance.UpdataCameraData(false);

        }

        //设置字幕
        private void buttonItem_SubTitles_Click(object sender, EventArgs e)
        {
            // Shown modally, so the scene form is blocked until the subtitle dialog closes.
            KSubtitlesParamPanel param = new KSubtitlesParamPanel();
            param.ShowDialog(this);
        }

        //电影输出
        private void buttonItem_MovieRec_Click(object sender, EventArgs e)
        {
            // Opens at most one record panel at a time, replacing it only after it has been
            // disposed.
            if( m_RecPanel == null || m_RecPanel.IsDisposed )
            {
                m_RecPanel = new MovieRecPanel( this );
                m_RecPanel.Show( this );
            }
        }

        //停止
        private void buttonItemStop_Click(object sender, EventArgs e)
        {
            // Rewinds the timeline to frame 0 before switching to STOP. The time change names this
            // form as sender, so its own `UpdateView` skips it, while the state change is sent
            // with a null sender.
            PlotDataManager.Instance.ChangeTimeShaft(this, 0);
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP);
        }
        #endregion


        /// <summary>
        /// Opens a new bind editor for each bind or camera-bind action event. Other action types
        /// and other payloads are ignored. The panel is owned by the view host, not by this form.
        /// </summary>
        void OnEditBindTrans(MovieEditor.DataLayer.PlotEventArg e)
        {
            if (e.Param1 is MovieEditor.DataLayer.KAction)
            {
                MovieEditor.DataLayer.KAction action = e.Param1 as MovieEditor.DataLayer.KAction;                
                if (action.Type == EnumActionType.EAT_Bind || action.Type == EnumActionType.EAT_CameraBind)
                {
                    ActionBindEditorPanel panel = new ActionBindEditorPanel();
                    panel.Init(action);

                    panel.Show(viewControlForm);
                }
            }
        }

        void OnShowCameraView(MovieEditor.DataLayer.PlotEventArg e)
        {
            // `Param1` must be a boxed `uint`. A boxed `int` would throw `InvalidCastException`,
            // which `UpdateView` catches and reports.
            uint nCameraElementId = (uint)e.Param1;
            m_viewControlForm.AddCameraView(nCameraElementId);
        }

        void OnUnShowCameraView(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Uses the same boxed-`uint` requirement as `OnShowCameraView`. The element ID is the
            // key into the view host.
            uint nCameraElementId = (uint)e.Param1;
            m_viewControlForm.RemoveCameraView(nCameraElementId);
        }

        /// <summary>
        /// Keeps each open camera view in step with its camera. Only object-instance changes to a
        /// camera's transform or target transform are handled, and the payload is read from
        /// `Param2`, not `Param1`.
        /// </summary>
        void OnValueChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            if(e.Param2 is ValueChangedParam)
            {
                ValueChangedParam param = e.Param2 as ValueChangedParam;
                if (param.instanceType == EnumInstanceType.EIT_Object)
                {
                    MovieEditor.DataLayer.KObject movieObject = PlotDataManager.Instance.PlotData.GetObject(param.id);

                    if (movieObject.Type == EnumObjectType.MOT_CAMERA)
                    {
                        if (param.propertyType == EnumPropertyType.EPT_Object_Trans
                            || param.propertyType == EnumPropertyType.EPT_Object_CameraTarget_Trans)
                        {

                            MovieEditor.DataLayer.KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(param.id);
                            int nOutputWnd = this.m_viewControlForm.GetOutputWndID(element.ID);

                            // -1 means the view host has no output window for this camera element,
                            // so nothing is synchronised.
                            if (nOutputWnd != -1)
                            {
                                CommandHelper.SynchronizeCamera(param.id, nOutputWnd);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts as true, so a first `ChangeMdiState(true)` returns without re-parenting.
        /// `SaveLayoutSetting` persists this value.
        /// </summary>
        bool m_bMdiMode = true;

        /// <summary>
        /// Set by `EnableToolButton`. While false, `EnableStateButton` leaves `bar3` alone.
        /// </summary>
        bool m_bEnableBar3 = true;

        /// <summary>
        /// Places a player model from a fixed relative path. The resource must be registered in
        /// `ResourceHelper`; otherwise a message is shown and nothing is loaded. The message uses
        /// the WPF `System.Windows.MessageBox`, not the WinForms one used elsewhere in this class.
        /// </summary>
        private void buttonItemPlacePlayer_Click(object sender, EventArgs e)
        {            
            string strFilePath = "data\\source\\player\\m2\\部件\\mdl\\m2_3001_jianghu_hd.mdl";
            ResourcePack.KResourceInfo resource = ResourcePack.ResourceHelper.Instance.GetResource(strFilePath);
            if(resource == null)
            {
                string strErrorMessage = string.Format("[{0}] can not Find ResourceInfo!", strFilePath);
                System.Windows.MessageBox.Show(strErrorMessage);
                return;
            }
            // Unlike the light and global buttons, this passes a real resource type (`ERT_MDL`)
            // and the looked-up resource ID.
            CommandHelper.LoadObjInHand(strFilePath,
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_PLAYER,
                uint.MaxValue,
                EnumResourceType.ERT_MDL,
                resource.ResourceID);
        }

        /// <summary>
        /// Sets the player's body type and then walks every player-animation action. In each such
        /// action it finds the first AniID value and writes that same ID back through
        /// `CommandHelper`. IDs of 0 or less, and values that do not parse, are skipped.
        /// </summary>
        private void ChangePlayerBody(uint elementId, int nBodyType)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
            {
                return;
            }

            if (element.MovieObject.Type != EnumObjectType.MOT_PLAYER)
            {
                return;
            }

            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_MoviePlayer_BodyType, nBodyType);

            for (int i = 0; i < element.ActionsCount; i++)
            {
                if (element.Actions[i].Type == EnumActionType.EAT_PlayerAnimation)
                {
                    for (int j = 0; j < element.Actions[i].Values.Length; j++)
                    {
                        if (element.Actions[i].Values[j].Type == EnumPropertyType.EPT_Action_Animation_AniID)
                        {
                            int nAniID = -1;
                            try
                            {
                                // For example, "37" gives 37 and leads to
                                // `SetActionProperty(actionId, AniID, 0, 37)`. "abc" fails to
                                // convert, is set to -1, and hits the `break` below.
                                nAniID = Convert.ToInt32(element.Actions[i].Values[j].Value.ToString());
                            }
                            catch
                            {
                                nAniID = -1;
                            }

                            if (nAniID <= 0)
                            {
                                break;
                            }

                            CommandHelper.SetActionProperty(element.Actions[i].ID, EnumPropertyType.EPT_Action_Animation_AniID, 0, nAniID);
                            // Stops after the first AniID value, so any later AniID entries in the
                            // same action are not re-applied.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 点击把人物换成内功2
        /// </summary>
        private void buttonItemM2_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one element is selected and passes body type 1.
            // `ChangePlayerBody` itself ignores non-player elements.
            if (m_listSelectedElements.Count != 1)
            {
                return;
            }
            ChangePlayerBody(m_listSelectedElements[0], 1);
        }        
        /// <summary>
        /// 点击把人物换成外功2
        /// </summary>
        private void buttonItemF2_Click(object sender, EventArgs e)
        {
            // Uses the same single-selection rule and passes body type 2.
            if (m_listSelectedElements.Count != 1)
            {
                return;
            }
            ChangePlayerBody(m_listSelectedElements[0], 2);
        }        
        /// <summary>
        /// Uses the same single-selection rule and passes body type 5.
        /// </summary>
        private void buttonItemM1_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count != 1)
            {
                return;
            }
            ChangePlayerBody(m_listSelectedElements[0], 5);
        }
        /// <summary>
        /// 点击把人物换成外功1
        /// </summary>
        private void buttonItemF1_Click(object sender, EventArgs e)
        {
            // Uses the same single-selection rule and passes body type 6.
            if (m_listSelectedElements.Count != 1)
            {
                return;
            }
            ChangePlayerBody(m_listSelectedElements[0], 6);
        }
        //修改播放速率
        private void textBoxItem1_InputTextChanged(object sender)
        {
            // Runs on every text change. For example, "2" sets the editor's play speed to 2.0.
            // Empty or non-numeric text throws inside the `try`, and the speed is left unchanged.
            float fPlaySpeed = 1.0f;
            try
            {
                fPlaySpeed = float.Parse(textBoxItem1.TextBox.Text);               
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_PlaySpeed, fPlaySpeed);
            }
            catch
            {
            }
        }

        private void button_SolutionRate_Click(object sender, EventArgs e)
        {
            // Opens at most one resolution panel at a time, replacing it only after it has been
            // disposed.
            if (m_SolutionRatePanel == null || m_SolutionRatePanel.IsDisposed)
            {
                m_SolutionRatePanel = new KSolutionRatePanel(this);
                m_SolutionRatePanel.Show(this);
            }
        }

        private void SceneForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees Escape before its child controls because the designer sets
            // `KeyPreview`. The exit request is broadcast with a null sender, so every view, this
            // one included, receives it.
            if (e.KeyCode == Keys.Escape)
            {
                PlotEventArg plotEvent = new PlotEventArg(ViewEventId.ExitFullScreen, null);
                PlotDataManager.Instance.UpdateAllView(null, plotEvent);
            }
        }
        /// <summary>
        /// Hides or shows `bar1` and `bar3`. `bar2` follows only when `bOpenMscFile` is set.
        /// Entering full screen leaves MDI mode, maximizes and removes the border. Leaving full
        /// screen restores only the border; it does not re-enter MDI or change the window state.
        /// </summary>
        public void FullScreen( bool bFullScreen,bool bOpenMscFile)
        {
            this.bar1.Visible = !bFullScreen;
            this.bar3.Visible = !bFullScreen;
           if ( bOpenMscFile )
           {
               this.bar2.Visible = !bFullScreen;
           }

            if (bFullScreen)
            {
                this.ChangeMdiState(false);

                // 因为onresize已经被去掉了，没法再重新渲染，所以再经过两次输入将其重绘，这个东西的消息没有被转发出来
                this.WindowState = FormWindowState.Normal;
                this.WindowState = FormWindowState.Maximized;

                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            }
            else
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            }
        }

        /// <summary>
        /// The output order is height then width. `bMax` is true only for `DockStyle.Fill`, so any
        /// other dock style, such as `Top`, reports false.
        /// </summary>
        public void GetResolutionRatio(out int nHeight, out int nWidth, out bool bMax)
        {
            nHeight = m_viewControlForm.Height;
            nWidth =  m_viewControlForm.Width;
            bMax = false;
            if (m_viewControlForm.Dock == DockStyle.Fill)
            {
                bMax = true;
            }
            else if (m_viewControlForm.Dock == DockStyle.None)
            {
                bMax = false;
            }
        }

        /// <summary>
        /// With `bMax` set, the view fills its host and the given size is ignored. Otherwise it is
        /// undocked at exactly `nWidth` × `nHeight`. The resulting size and dock are saved to
        /// settings immediately.
        /// </summary>
        public void SetResolutionRatio(int nHeight, int nWidth, bool bMax)
        {
            if (bMax)
            {
                m_viewControlForm.Dock = DockStyle.Fill;
            }
            else
            {
                m_viewControlForm.Dock = DockStyle.None;
                m_viewControlForm.Width  = nWidth;
                m_viewControlForm.Height = nHeight;
            }
            Settings.Default.ViewFormWidth = m_viewControlForm.Width;
            Settings.Default.ViewFormHeight = m_viewControlForm.Height;
            Settings.Default.ViewFormDockStyle  = m_viewControlForm.Dock;
            Settings.Default.Save();
        }

        /// <summary>
        /// Reloads engine textures and takes focus whenever the mouse enters the form, so keys such
        /// as Escape reach `SceneForm_KeyDown`.
        /// </summary>
        private void SceneForm_MouseEnter(object sender, EventArgs e)
        {
            EngineLayer.atlEngine.ReloadTexture();
            this.Focus();
        }

        /// <summary>
        /// Does the same as `SceneForm_MouseEnter` for the panel that hosts the render view, which
        /// receives its own `MouseEnter` events.
        /// </summary>
        private void groupPanel1_MouseEnter(object sender, EventArgs e)
        {
            EngineLayer.atlEngine.ReloadTexture();
            this.Focus();
        }

        private void buttonItemGroup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Packing is all or nothing. If any selected element already has a parent (`ParentID`
        /// other than `uint.MaxValue`), a message names it and the handler returns before any
        /// history group is opened. Otherwise the copied selection is packed in one history group.
        /// </summary>
        private void buttonItem_PackObject_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }
            List<uint> elems= new List<uint>( m_listSelectedElements );
            foreach (uint id in elems)
            {
                KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
                if (element.ParentID != uint.MaxValue)
                {
                    string text = element.MovieObject.Text + "已经被打包过了";
                    MessageBox.Show(text, "打组操作终止");
                    return;
                }
            }
            //进入打包历史记录
            KHistoryManager.Instance.BeginGroup("打包组");

            try
            {
                PlotDataManager.Instance.PackObject(elems, true, this, true);

            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_PackObject_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }

            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Unpacks each selected element within one history group. A child with a parent is taken
        /// out of that parent. A top-level group element has its members unpacked and is then
        /// removed. Any other top-level element is left as it is.
        /// </summary>
        private void buttonItem_UnPackObject_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }

            if (m_listSelectedElements.Count <= 0)
            {
                return;
            }
            // The selection is copied because unpacking and removing elements can change the live
            // selection during the loop.
            List<uint> elems = new List<uint>(m_listSelectedElements);

            //进入解包历史记录
            KHistoryManager.Instance.BeginGroup("解包组");
            try
            {               
                foreach (uint id in elems)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
                    KObject movieObject = element.MovieObject;
                    KElement ParentElement = PlotDataManager.Instance.PlotData.GetElement(element.ParentID);

                    if (ParentElement != null)
                    {
                        PlotDataManager.Instance._UnPackObject(this, ParentElement, element,true,true);

                    }
                    else if (element.MovieObject.Type == EnumObjectType.MOT_GROUP)
                    {
                        PlotDataManager.Instance.UnPackGroup(this, element.ID,true, true);

                        PlotDataManager.Instance.RemoveElement(element.ID, true, false);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_UnPackObject_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }

            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Writes the form's window state, size and desktop location, the view's dock and size, and
        /// the MDI flag, then persists them with `Settings.Default.Save`.
        /// </summary>
        public void SaveLayoutSetting()
        {
            Settings.Default.SceneFormWinState = this.WindowState;
            Settings.Default.SceneFormWidth = this.Width;
            Settings.Default.SceneFormHeight = this.Height;
            Settings.Default.SceneFormLoc = this.DesktopLocation;

            Settings.Default.ViewFormDockStyle = m_viewControlForm.Dock;
            Settings.Default.ViewFormHeight = m_viewControlForm.Height;
            Settings.Default.ViewFormWidth = m_viewControlForm.Width;
            Settings.Default.SceneFormMDIMode = m_bMdiMode;
            Settings.Default.Save();
        }

        /// <summary>
        /// Restores the fixed defaults: a 1165 × 540 view docked `Fill`, MDI mode, and the form at
        /// (0,0) maximized with the same 1165 × 540 size. The result is then saved.
        /// </summary>
        public void ResetLayout()
        {

            //ViewFrom
            m_viewControlForm.Width = 1165;
            m_viewControlForm.Height = 540;
            m_viewControlForm.Dock = DockStyle.Fill;

            this.ChangeMdiState(true);

            this.Location = new Point(0, 0);
            this.WindowState = FormWindowState.Maximized;
            this.Width = 1165;
            this.Height = 540;
            SaveLayoutSetting();
            

        }

        /// <summary>
        /// Does the same as `ResetLayout` for the form only. It leaves the view's dock and size
        /// alone and does not save settings.
        /// </summary>
        public void ResetSceneFormLayout()
        {
            this.ChangeMdiState(true);
            this.Location = new Point(0, 0);
            this.WindowState = FormWindowState.Maximized;
            this.Width = 1165;
            this.Height = 540;
        }

        private void buttonItemCopyPaste_Click(object sender, EventArgs e)
        {
            // Creates the copy/paste window on first use and recreates it only after it has been
            // disposed, so a window that is already open is not shown again.
            if (m_CopyPasteForm == null)
            {
                m_CopyPasteForm = new CopyPasteForm();
                m_CopyPasteForm.Show(this);
                return;
            }
            if (m_CopyPasteForm.IsDisposed)
            {
                m_CopyPasteForm = new CopyPasteForm();
                m_CopyPasteForm.Show(this);
            }
        }

        /// <summary>
        /// Loads the editor's global mesh as an `MOT_GLOBAL` object. Like the light buttons, it
        /// passes `ERT_Error` and -1 instead of a looked-up resource.
        /// </summary>
        private void buttonItem1_Click(object sender, EventArgs e)
        {
            string strFilePath = "data\\editor\\MovieModel\\Global.Mesh";
            CommandHelper.LoadObjInHand(strFilePath,
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_GLOBAL,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        /// <summary>
        /// Toggles the engine's debug-info render option by reading the current value and writing
        /// its negation. The button's caption and tooltip switch between two texts. If the read or
        /// write throws, the exception message is put into the caption instead.
        /// </summary>
        private void BTN_ShowHideFPSDebugInfo_Click(object sender, EventArgs e)
        {
            try
            {
                bool bSnow = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO);
                if (bSnow)
                {
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, false);
                    BTN_ShowHideFPSDebugInfo.Tooltip = "显示调试信息";
                    BTN_ShowHideFPSDebugInfo.Text    = "显示调试信息";

                }
                else
                {
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, true);
                    BTN_ShowHideFPSDebugInfo.Tooltip = "隐藏调试信息";
                    BTN_ShowHideFPSDebugInfo.Text    = "隐藏调试信息";

                }

            }
            catch (Exception ex)
            {
                BTN_ShowHideFPSDebugInfo.Tooltip = "调试信息获取错误：" + ex.Message;
                BTN_ShowHideFPSDebugInfo.Text    = "调试信息获取错误：" + ex.Message;

            }
        }

        /// <summary>
        /// Zeroes rotation X, Y and Z on a clone of each selected object's transform, keeping the
        /// rest of the transform. All elements go into one history group. For cameras, the current
        /// target position is also written to the target's initial position.
        /// </summary>
        private void btn_ItemRotateReset_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
            {
                return;
            }

            MovieEditor.History.KHistoryManager.Instance.BeginGroup("Item Rotate Reset");

            try
            {
                foreach (uint id in m_listSelectedElements)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
                    if (element != null)
                    {
                        KTRSValue ltrsvalue = element.MovieObject[EnumPropertyType.EPT_Object_Trans] as KTRSValue;
                        // The clone keeps the edit off the object's stored transform instance; the
                        // change reaches the object only through `ChangeObjectValue`.
                        KTRSValue ChangedValue  = (KTRSValue)ltrsvalue.Clone();

                        ChangedValue.RotationX = 0;
                        ChangedValue.RotationY = 0;
                        ChangedValue.RotationZ = 0;
                      
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, ChangedValue);

                        if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                        {
                            Positon3D positon = (Positon3D)element.MovieObject[EnumPropertyType.EPT_Object_CameraTarget_Trans];
                            PlotDataManager.Instance.ChangeObjectValue(this,
                                element.MovieObject.ID,
                                EnumPropertyType.EPT_Object_CameraTarget_InitTrans, positon);

                        }                        

                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_ItemRotateReset_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }

            KHistoryManager.Instance.EndGroup();
        }

        private void buttonItemPointLight_Click(object sender, EventArgs e)
        {
            // Lights have no resource file, so the path is empty, the resource type is `ERT_Error`
            // and the ID is -1. Only the object type differs between the three light buttons.
            CommandHelper.LoadObjInHand("",
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_POINTLIGHT,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        private void buttonItemDirectionLight_Click(object sender, EventArgs e)
        {
            CommandHelper.LoadObjInHand("",
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_DIRECTIONALLIGHT,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            // Does the same for the spot-light type.
            CommandHelper.LoadObjInHand("",
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_SPOTLIGHT,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        //设置渲染选项
        private void buttonItemRenderOption_Click(object sender, EventArgs e)
        {
            // Opens at most one render-option panel at a time, built with the current scene, and
            // replaces it only after it has been disposed.
            if(m_SceneOptionPanel == null || m_SceneOptionPanel.IsDisposed )
            {
                m_SceneOptionPanel = new KSceneOptionPanel(m_Scene);
                m_SceneOptionPanel.Show(this);
            }
        }
        //更换到男Z1
        private void buttonItemChangeToM1_Click(object sender, EventArgs e)
        {
            // Applies to every player, not the selection. It uses the same body-type codes as the
            // context-menu items: M1 is 5, M2 is 1, F1 is 6 and F2 is 2.
            CommandHelper.ChangeAllPlayerBody(5);
        }
        //更换到男Z2
        private void buttonItemChangeToM2_Click(object sender, EventArgs e)
        {
            CommandHelper.ChangeAllPlayerBody(1);
        }
        //更换到女Z1
        private void buttonItemChangeToF1_Click(object sender, EventArgs e)
        {
            CommandHelper.ChangeAllPlayerBody(6);
        }
        //更换到女Z2
        private void buttonItemChangeToF2_Click(object sender, EventArgs e)
        {
            CommandHelper.ChangeAllPlayerBody(2);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the designer components created with a container, such as `imageList1` and
        /// `dotNetBarManager1`, so that `Dispose` releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when `disposing` is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every bar, menu item and handler wiring, with captions and layout taken from the
        /// form's resources. The `imageList1` key order fixes the meaning of each `ImageIndex`,
        /// such as 14 for play and 15 for pause, which `OnStateChanged` relies on. The four
        /// edit-mode buttons share `AppCommandState`, and `comboBoxCoord` lists world before local.
        /// `KeyPreview` is set so `SceneForm_KeyDown` sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneForm));
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.ObjectPopupMenu = new DevComponents.DotNetBar.ButtonItem();
            this.button_AddToAniGoup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SetIniTrans = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCopy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeBody = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemM2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemF2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemF1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemM1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_PackObject = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_UnPackObject = new DevComponents.DotNetBar.ButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.AppCommandState = new DevComponents.DotNetBar.Command();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemPlayer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlacePlayer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangePlayer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToM1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToM2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToF1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToF2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFullScreen = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMdi = new DevComponents.DotNetBar.ButtonItem();
            this.button_SolutionRate = new DevComponents.DotNetBar.ButtonItem();
            this.BTN_ShowHideFPSDebugInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRenderOption = new DevComponents.DotNetBar.ButtonItem();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.buttonItemSelect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMove = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRotate = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ItemRotateReset = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScale = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxCoord = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItemCoord_World = new DevComponents.Editors.ComboItem();
            this.comboItemCoord_Local = new DevComponents.Editors.ComboItem();
            this.buttonItemZoom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemfloor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCopyPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWeather = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SubTitles = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_MovieRec = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCurve = new DevComponents.DotNetBar.ButtonItem();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.buttonItemPlay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemStop = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem1 = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem_StartFrame = new DevComponents.DotNetBar.TextBoxItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.textBoxItemPlaySpeed = new DevComponents.DotNetBar.TextBoxItem();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.contextMenuBar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.contextMenuBar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.contextMenuBar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.contextMenuBar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ObjectPopupMenu});
            resources.ApplyResources(this.contextMenuBar1, "contextMenuBar1");
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.contextMenuBar1.TabStop = false;
            // 
            // ObjectPopupMenu
            // 
            this.ObjectPopupMenu.AutoExpandOnClick = true;
            this.ObjectPopupMenu.ImagePaddingHorizontal = 8;
            this.ObjectPopupMenu.Name = "ObjectPopupMenu";
            this.ObjectPopupMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.button_AddToAniGoup,
            this.buttonItem_SetIniTrans,
            this.buttonItemCopy,
            this.buttonItemPaste,
            this.buttonItemChangeBody,
            this.buttonItem_PackObject,
            this.buttonItem_UnPackObject});
            resources.ApplyResources(this.ObjectPopupMenu, "ObjectPopupMenu");
            // 
            // button_AddToAniGoup
            // 
            this.button_AddToAniGoup.ImagePaddingHorizontal = 8;
            this.button_AddToAniGoup.Name = "button_AddToAniGoup";
            resources.ApplyResources(this.button_AddToAniGoup, "button_AddToAniGoup");
            this.button_AddToAniGoup.Click += new System.EventHandler(this.button_AddToAniGoup_Click);
            // 
            // buttonItem_SetIniTrans
            // 
            this.buttonItem_SetIniTrans.ImagePaddingHorizontal = 8;
            this.buttonItem_SetIniTrans.Name = "buttonItem_SetIniTrans";
            resources.ApplyResources(this.buttonItem_SetIniTrans, "buttonItem_SetIniTrans");
            this.buttonItem_SetIniTrans.Click += new System.EventHandler(this.buttonItem_SetIniTrans_Click);
            // 
            // buttonItemCopy
            // 
            this.buttonItemCopy.BeginGroup = true;
            this.buttonItemCopy.ImagePaddingHorizontal = 8;
            this.buttonItemCopy.Name = "buttonItemCopy";
            resources.ApplyResources(this.buttonItemCopy, "buttonItemCopy");
            this.buttonItemCopy.Click += new System.EventHandler(this.buttonItemCopy_Click);
            // 
            // buttonItemPaste
            // 
            this.buttonItemPaste.ImagePaddingHorizontal = 8;
            this.buttonItemPaste.Name = "buttonItemPaste";
            resources.ApplyResources(this.buttonItemPaste, "buttonItemPaste");
            this.buttonItemPaste.Click += new System.EventHandler(this.buttonItemPaste_Click);
            // 
            // buttonItemChangeBody
            // 
            this.buttonItemChangeBody.ImagePaddingHorizontal = 8;
            this.buttonItemChangeBody.Name = "buttonItemChangeBody";
            this.buttonItemChangeBody.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemM2,
            this.buttonItemF2,
            this.buttonItemF1,
            this.buttonItemM1});
            resources.ApplyResources(this.buttonItemChangeBody, "buttonItemChangeBody");
            // 
            // buttonItemM2
            // 
            this.buttonItemM2.ImagePaddingHorizontal = 8;
            this.buttonItemM2.Name = "buttonItemM2";
            resources.ApplyResources(this.buttonItemM2, "buttonItemM2");
            this.buttonItemM2.Click += new System.EventHandler(this.buttonItemM2_Click);
            // 
            // buttonItemF2
            // 
            this.buttonItemF2.ImagePaddingHorizontal = 8;
            this.buttonItemF2.Name = "buttonItemF2";
            resources.ApplyResources(this.buttonItemF2, "buttonItemF2");
            this.buttonItemF2.Click += new System.EventHandler(this.buttonItemF2_Click);
            // 
            // buttonItemF1
            // 
            this.buttonItemF1.ImagePaddingHorizontal = 8;
            this.buttonItemF1.Name = "buttonItemF1";
            resources.ApplyResources(this.buttonItemF1, "buttonItemF1");
            this.buttonItemF1.Click += new System.EventHandler(this.buttonItemF1_Click);
            // 
            // buttonItemM1
            // 
            this.buttonItemM1.ImagePaddingHorizontal = 8;
            this.buttonItemM1.Name = "buttonItemM1";
            resources.ApplyResources(this.buttonItemM1, "buttonItemM1");
            this.buttonItemM1.Click += new System.EventHandler(this.buttonItemM1_Click);
            // 
            // buttonItem_PackObject
            // 
            this.buttonItem_PackObject.BeginGroup = true;
            this.buttonItem_PackObject.ImagePaddingHorizontal = 8;
            this.buttonItem_PackObject.Name = "buttonItem_PackObject";
            resources.ApplyResources(this.buttonItem_PackObject, "buttonItem_PackObject");
            this.buttonItem_PackObject.Click += new System.EventHandler(this.buttonItem_PackObject_Click);
            // 
            // buttonItem_UnPackObject
            // 
            this.buttonItem_UnPackObject.ImagePaddingHorizontal = 8;
            this.buttonItem_UnPackObject.Name = "buttonItem_UnPackObject";
            resources.ApplyResources(this.buttonItem_UnPackObject, "buttonItem_UnPackObject");
            this.buttonItem_UnPackObject.Click += new System.EventHandler(this.buttonItem_UnPackObject_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ToolBar3_1_select_24.png");
            this.imageList1.Images.SetKeyName(1, "ToolBar3_2_move_24.png");
            this.imageList1.Images.SetKeyName(2, "ToolBar3_3_rotate_24.png");
            this.imageList1.Images.SetKeyName(3, "ToolBar3_4_scale_24.png");
            this.imageList1.Images.SetKeyName(4, "ToolBar3_5_view_24.png");
            this.imageList1.Images.SetKeyName(5, "ToolBar3_6_floor_24.png");
            this.imageList1.Images.SetKeyName(6, "ToolBar3_7_player_24.png");
            this.imageList1.Images.SetKeyName(7, "ToolBar3_8_weather_24.png");
            this.imageList1.Images.SetKeyName(8, "ToolBar3_9_subtitle_24.png");
            this.imageList1.Images.SetKeyName(9, "ToolBar3_10_tga_24.png");
            this.imageList1.Images.SetKeyName(10, "ToolBar3_11_fullscreen_24.png");
            this.imageList1.Images.SetKeyName(11, "ToolBar3_12_midi_24.png");
            this.imageList1.Images.SetKeyName(12, "ToolBar3_13_resolution_24.png");
            this.imageList1.Images.SetKeyName(13, "ToolBar3_14_copyPaste_24.png");
            this.imageList1.Images.SetKeyName(14, "ToolBar4_4_play_24.png");
            this.imageList1.Images.SetKeyName(15, "ToolBar4_5_pause_24.png");
            this.imageList1.Images.SetKeyName(16, "ToolBar4_6_stop.png");
            this.imageList1.Images.SetKeyName(17, "overview_effect24.png");
            this.imageList1.Images.SetKeyName(18, "PointLight_40x.png");
            this.imageList1.Images.SetKeyName(19, "icon_class_DirectionalLight_40px.png");
            this.imageList1.Images.SetKeyName(20, "icon_class_SpotLight_40px.png");
            this.imageList1.Images.SetKeyName(21, "tab1_renderSelection.png");
            // 
            // AppCommandState
            // 
            this.AppCommandState.Executed += new System.EventHandler(this.AppCommandState_Executed);
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Name = "dockContainerItem2";
            resources.ApplyResources(this.dockContainerItem2, "dockContainerItem2");
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Name = "dockContainerItem3";
            resources.ApplyResources(this.dockContainerItem3, "dockContainerItem3");
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            resources.ApplyResources(this.dockContainerItem1, "dockContainerItem1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.contextMenuBar1);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.MouseEnter += new System.EventHandler(this.groupPanel1_MouseEnter);
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.Empty;
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.Empty;
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.dotNetBarManager1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.dotNetBarManager1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.dotNetBarManager1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dotNetBarManager1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.dotNetBarManager1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.dotNetBarManager1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dotNetBarManager1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.dotNetBarManager1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.dotNetBarManager1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dotNetBarManager1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.dotNetBarManager1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.dotNetBarManager1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.dotNetBarManager1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.dotNetBarManager1.DefinitionName = "";
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.Images = this.imageList1;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            this.dotNetBarManager1.UseGlobalColorScheme = true;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite4, "dockSite4");
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite1, "dockSite1");
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite2, "dockSite2");
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite8, "dockSite8");
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite5, "dockSite5");
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite6, "dockSite6");
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar3);
            this.dockSite7.Controls.Add(this.bar1);
            this.dockSite7.Controls.Add(this.bar2);
            resources.ApplyResources(this.dockSite7, "dockSite7");
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.TabStop = false;
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.bar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.bar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.bar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.bar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlayer,
            this.buttonItemFullScreen,
            this.buttonItemMdi,
            this.button_SolutionRate,
            this.BTN_ShowHideFPSDebugInfo,
            this.buttonItemRenderOption});
            this.bar1.Name = "bar1";
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabStop = false;
            // 
            // buttonItemPlayer
            // 
            this.buttonItemPlayer.ImageIndex = 6;
            this.buttonItemPlayer.ImagePaddingHorizontal = 8;
            this.buttonItemPlayer.Name = "buttonItemPlayer";
            this.buttonItemPlayer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlacePlayer,
            this.buttonItemChangePlayer});
            resources.ApplyResources(this.buttonItemPlayer, "buttonItemPlayer");
            // 
            // buttonItemPlacePlayer
            // 
            this.buttonItemPlacePlayer.ImageIndex = 6;
            this.buttonItemPlacePlayer.ImagePaddingHorizontal = 8;
            this.buttonItemPlacePlayer.Name = "buttonItemPlacePlayer";
            resources.ApplyResources(this.buttonItemPlacePlayer, "buttonItemPlacePlayer");
            this.buttonItemPlacePlayer.Click += new System.EventHandler(this.buttonItemPlacePlayer_Click);
            // 
            // buttonItemChangePlayer
            // 
            this.buttonItemChangePlayer.ImagePaddingHorizontal = 8;
            this.buttonItemChangePlayer.Name = "buttonItemChangePlayer";
            this.buttonItemChangePlayer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemChangeToM1,
            this.buttonItemChangeToM2,
            this.buttonItemChangeToF1,
            this.buttonItemChangeToF2});
            resources.ApplyResources(this.buttonItemChangePlayer, "buttonItemChangePlayer");
            // 
            // buttonItemChangeToM1
            // 
            this.buttonItemChangeToM1.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToM1.Name = "buttonItemChangeToM1";
            resources.ApplyResources(this.buttonItemChangeToM1, "buttonItemChangeToM1");
            this.buttonItemChangeToM1.Click += new System.EventHandler(this.buttonItemChangeToM1_Click);
            // 
            // buttonItemChangeToM2
            // 
            this.buttonItemChangeToM2.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToM2.Name = "buttonItemChangeToM2";
            resources.ApplyResources(this.buttonItemChangeToM2, "buttonItemChangeToM2");
            this.buttonItemChangeToM2.Click += new System.EventHandler(this.buttonItemChangeToM2_Click);
            // 
            // buttonItemChangeToF1
            // 
            this.buttonItemChangeToF1.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToF1.Name = "buttonItemChangeToF1";
            resources.ApplyResources(this.buttonItemChangeToF1, "buttonItemChangeToF1");
            this.buttonItemChangeToF1.Click += new System.EventHandler(this.buttonItemChangeToF1_Click);
            // 
            // buttonItemChangeToF2
            // 
            this.buttonItemChangeToF2.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToF2.Name = "buttonItemChangeToF2";
            resources.ApplyResources(this.buttonItemChangeToF2, "buttonItemChangeToF2");
            this.buttonItemChangeToF2.Click += new System.EventHandler(this.buttonItemChangeToF2_Click);
            // 
            // buttonItemFullScreen
            // 
            this.buttonItemFullScreen.ImageIndex = 10;
            this.buttonItemFullScreen.ImagePaddingHorizontal = 8;
            this.buttonItemFullScreen.Name = "buttonItemFullScreen";
            resources.ApplyResources(this.buttonItemFullScreen, "buttonItemFullScreen");
            this.buttonItemFullScreen.Click += new System.EventHandler(this.buttonItemFullScreen_Click);
            // 
            // buttonItemMdi
            // 
            this.buttonItemMdi.ImageIndex = 11;
            this.buttonItemMdi.ImagePaddingHorizontal = 8;
            this.buttonItemMdi.Name = "buttonItemMdi";
            resources.ApplyResources(this.buttonItemMdi, "buttonItemMdi");
            this.buttonItemMdi.Click += new System.EventHandler(this.buttonItemMdi_Click);
            // 
            // button_SolutionRate
            // 
            this.button_SolutionRate.ImageIndex = 12;
            this.button_SolutionRate.ImagePaddingHorizontal = 8;
            this.button_SolutionRate.Name = "button_SolutionRate";
            resources.ApplyResources(this.button_SolutionRate, "button_SolutionRate");
            this.button_SolutionRate.Click += new System.EventHandler(this.button_SolutionRate_Click);
            // 
            // BTN_ShowHideFPSDebugInfo
            // 
            this.BTN_ShowHideFPSDebugInfo.ImageIndex = 8;
            this.BTN_ShowHideFPSDebugInfo.ImagePaddingHorizontal = 8;
            this.BTN_ShowHideFPSDebugInfo.Name = "BTN_ShowHideFPSDebugInfo";
            resources.ApplyResources(this.BTN_ShowHideFPSDebugInfo, "BTN_ShowHideFPSDebugInfo");
            this.BTN_ShowHideFPSDebugInfo.Click += new System.EventHandler(this.BTN_ShowHideFPSDebugInfo_Click);
            // 
            // buttonItemRenderOption
            // 
            this.buttonItemRenderOption.ImageIndex = 21;
            this.buttonItemRenderOption.ImagePaddingHorizontal = 8;
            this.buttonItemRenderOption.Name = "buttonItemRenderOption";
            resources.ApplyResources(this.buttonItemRenderOption, "buttonItemRenderOption");
            this.buttonItemRenderOption.Click += new System.EventHandler(this.buttonItemRenderOption_Click);
            // 
            // bar3
            // 
            resources.ApplyResources(this.bar3, "bar3");
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSelect,
            this.buttonItemMove,
            this.buttonItemRotate,
            this.btn_ItemRotateReset,
            this.buttonItemScale,
            this.comboBoxCoord,
            this.buttonItemZoom,
            this.buttonItemfloor,
            this.buttonItemCopyPaste,
            this.buttonItem1,
            this.buttonItemLight,
            this.buttonItemWeather,
            this.buttonItem_SubTitles,
            this.buttonItem_MovieRec,
            this.buttonItemCurve});
            this.bar3.Name = "bar3";
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar3.TabStop = false;
            // 
            // buttonItemSelect
            // 
            this.buttonItemSelect.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemSelect, "buttonItemSelect");
            this.buttonItemSelect.ImageIndex = 0;
            this.buttonItemSelect.ImagePaddingHorizontal = 8;
            this.buttonItemSelect.Name = "buttonItemSelect";
            // 
            // buttonItemMove
            // 
            this.buttonItemMove.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemMove, "buttonItemMove");
            this.buttonItemMove.ImageIndex = 1;
            this.buttonItemMove.ImagePaddingHorizontal = 8;
            this.buttonItemMove.Name = "buttonItemMove";
            // 
            // buttonItemRotate
            // 
            this.buttonItemRotate.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemRotate, "buttonItemRotate");
            this.buttonItemRotate.ImageIndex = 2;
            this.buttonItemRotate.ImagePaddingHorizontal = 8;
            this.buttonItemRotate.Name = "buttonItemRotate";
            // 
            // btn_ItemRotateReset
            // 
            this.btn_ItemRotateReset.ImagePaddingHorizontal = 8;
            this.btn_ItemRotateReset.Name = "btn_ItemRotateReset";
            resources.ApplyResources(this.btn_ItemRotateReset, "btn_ItemRotateReset");
            this.btn_ItemRotateReset.Click += new System.EventHandler(this.btn_ItemRotateReset_Click);
            // 
            // buttonItemScale
            // 
            this.buttonItemScale.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemScale, "buttonItemScale");
            this.buttonItemScale.ImageIndex = 3;
            this.buttonItemScale.ImagePaddingHorizontal = 8;
            this.buttonItemScale.Name = "buttonItemScale";
            // 
            // comboBoxCoord
            // 
            this.comboBoxCoord.DropDownHeight = 106;
            this.comboBoxCoord.ItemHeight = 17;
            this.comboBoxCoord.Items.AddRange(new object[] {
            this.comboItemCoord_World,
            this.comboItemCoord_Local});
            this.comboBoxCoord.Name = "comboBoxCoord";
            // 
            // comboItemCoord_World
            // 
            resources.ApplyResources(this.comboItemCoord_World, "comboItemCoord_World");
            // 
            // comboItemCoord_Local
            // 
            resources.ApplyResources(this.comboItemCoord_Local, "comboItemCoord_Local");
            // 
            // buttonItemZoom
            // 
            this.buttonItemZoom.ImageIndex = 4;
            this.buttonItemZoom.ImagePaddingHorizontal = 8;
            this.buttonItemZoom.Name = "buttonItemZoom";
            resources.ApplyResources(this.buttonItemZoom, "buttonItemZoom");
            this.buttonItemZoom.Click += new System.EventHandler(this.buttonItemZoom_Click);
            // 
            // buttonItemfloor
            // 
            this.buttonItemfloor.ImageIndex = 5;
            this.buttonItemfloor.ImagePaddingHorizontal = 8;
            this.buttonItemfloor.Name = "buttonItemfloor";
            resources.ApplyResources(this.buttonItemfloor, "buttonItemfloor");
            this.buttonItemfloor.Click += new System.EventHandler(this.buttonItemfloor_Click);
            // 
            // buttonItemCopyPaste
            // 
            this.buttonItemCopyPaste.ImageIndex = 13;
            this.buttonItemCopyPaste.ImagePaddingHorizontal = 8;
            this.buttonItemCopyPaste.Name = "buttonItemCopyPaste";
            resources.ApplyResources(this.buttonItemCopyPaste, "buttonItemCopyPaste");
            this.buttonItemCopyPaste.Click += new System.EventHandler(this.buttonItemCopyPaste_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ImageIndex = 17;
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            resources.ApplyResources(this.buttonItem1, "buttonItem1");
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // buttonItemLight
            // 
            this.buttonItemLight.ImageIndex = 18;
            this.buttonItemLight.ImagePaddingHorizontal = 8;
            this.buttonItemLight.Name = "buttonItemLight";
            this.buttonItemLight.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPointLight,
            this.buttonItemDirectionLight,
            this.buttonItem2});
            resources.ApplyResources(this.buttonItemLight, "buttonItemLight");
            // 
            // buttonItemPointLight
            // 
            this.buttonItemPointLight.ImageIndex = 18;
            this.buttonItemPointLight.ImagePaddingHorizontal = 8;
            this.buttonItemPointLight.Name = "buttonItemPointLight";
            resources.ApplyResources(this.buttonItemPointLight, "buttonItemPointLight");
            this.buttonItemPointLight.Click += new System.EventHandler(this.buttonItemPointLight_Click);
            // 
            // buttonItemDirectionLight
            // 
            this.buttonItemDirectionLight.ImageIndex = 19;
            this.buttonItemDirectionLight.ImagePaddingHorizontal = 8;
            this.buttonItemDirectionLight.Name = "buttonItemDirectionLight";
            resources.ApplyResources(this.buttonItemDirectionLight, "buttonItemDirectionLight");
            this.buttonItemDirectionLight.Click += new System.EventHandler(this.buttonItemDirectionLight_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.ImageIndex = 20;
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            resources.ApplyResources(this.buttonItem2, "buttonItem2");
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // buttonItemWeather
            // 
            this.buttonItemWeather.ImageIndex = 7;
            this.buttonItemWeather.ImagePaddingHorizontal = 8;
            this.buttonItemWeather.Name = "buttonItemWeather";
            resources.ApplyResources(this.buttonItemWeather, "buttonItemWeather");
            this.buttonItemWeather.Click += new System.EventHandler(this.buttonItemWeather_Click);
            // 
            // buttonItem_SubTitles
            // 
            this.buttonItem_SubTitles.ImageIndex = 8;
            this.buttonItem_SubTitles.ImagePaddingHorizontal = 8;
            this.buttonItem_SubTitles.Name = "buttonItem_SubTitles";
            resources.ApplyResources(this.buttonItem_SubTitles, "buttonItem_SubTitles");
            this.buttonItem_SubTitles.Click += new System.EventHandler(this.buttonItem_SubTitles_Click);
            // 
            // buttonItem_MovieRec
            // 
            this.buttonItem_MovieRec.ImageIndex = 9;
            this.buttonItem_MovieRec.ImagePaddingHorizontal = 8;
            this.buttonItem_MovieRec.Name = "buttonItem_MovieRec";
            resources.ApplyResources(this.buttonItem_MovieRec, "buttonItem_MovieRec");
            this.buttonItem_MovieRec.Click += new System.EventHandler(this.buttonItem_MovieRec_Click);
            // 
            // buttonItemCurve
            // 
            this.buttonItemCurve.ImageIndex = 5;
            this.buttonItemCurve.ImagePaddingHorizontal = 8;
            this.buttonItemCurve.Name = "buttonItemCurve";
            resources.ApplyResources(this.buttonItemCurve, "buttonItemCurve");
            this.buttonItemCurve.Visible = false;
            this.buttonItemCurve.Click += new System.EventHandler(this.buttonItemCurve_Click);
            // 
            // bar2
            // 
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.DockOffset = 512;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlay,
            this.buttonItemStop,
            this.labelItem1,
            this.textBoxItem1,
            this.labelItem2,
            this.textBoxItem_StartFrame});
            this.bar2.Name = "bar2";
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabStop = false;
            // 
            // buttonItemPlay
            // 
            this.buttonItemPlay.ImageIndex = 14;
            this.buttonItemPlay.ImagePaddingHorizontal = 8;
            this.buttonItemPlay.Name = "buttonItemPlay";
            resources.ApplyResources(this.buttonItemPlay, "buttonItemPlay");
            this.buttonItemPlay.Click += new System.EventHandler(this.buttonItemPlay_Click);
            // 
            // buttonItemStop
            // 
            this.buttonItemStop.ImageIndex = 16;
            this.buttonItemStop.ImagePaddingHorizontal = 8;
            this.buttonItemStop.Name = "buttonItemStop";
            resources.ApplyResources(this.buttonItemStop, "buttonItemStop");
            this.buttonItemStop.Click += new System.EventHandler(this.buttonItemStop_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.ForeColor = System.Drawing.Color.White;
            this.labelItem1.Name = "labelItem1";
            resources.ApplyResources(this.labelItem1, "labelItem1");
            // 
            // textBoxItem1
            // 
            this.textBoxItem1.ControlText = "1.0";
            this.textBoxItem1.Name = "textBoxItem1";
            this.textBoxItem1.TextBoxWidth = 32;
            this.textBoxItem1.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItem1.InputTextChanged += new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(this.textBoxItem1_InputTextChanged);
            // 
            // labelItem2
            // 
            this.labelItem2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelItem2.Name = "labelItem2";
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // textBoxItem_StartFrame
            // 
            this.textBoxItem_StartFrame.ControlText = "0";
            this.textBoxItem_StartFrame.Name = "textBoxItem_StartFrame";
            this.textBoxItem_StartFrame.TextBoxWidth = 32;
            this.textBoxItem_StartFrame.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite3, "dockSite3");
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.TabStop = false;
            // 
            // textBoxItemPlaySpeed
            // 
            this.textBoxItemPlaySpeed.ControlText = "1.0";
            this.textBoxItemPlaySpeed.Name = "textBoxItemPlaySpeed";
            this.textBoxItemPlaySpeed.TextBoxWidth = 32;
            this.textBoxItemPlaySpeed.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // SceneForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "SceneForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SceneForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SceneForm_KeyDown);
            this.MouseEnter += new System.EventHandler(this.SceneForm_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        /// <summary>
        /// Context-menu root whose sub-items `ShowContextMenu` enables and disables from the
        /// selection before popping it up.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem ObjectPopupMenu;
        private DevComponents.DotNetBar.ButtonItem button_AddToAniGoup;
        private DevComponents.DotNetBar.ButtonItem buttonItem_SetIniTrans;
        private DevComponents.DotNetBar.ButtonItem buttonItemCopy;
        private DevComponents.DotNetBar.ButtonItem buttonItemPaste;
        /// <summary>
        /// Image list for the bars. Its indices are used directly as `ImageIndex` values in the
        /// code above.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Shared command for the select, move, rotate and scale buttons. Its `Executed` event
        /// drives `AppCommandState_Executed`.
        /// </summary>
        private DevComponents.DotNetBar.Command AppCommandState;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        /// <summary>
        /// Bar with the player, full-screen, MDI, resolution, debug-info and render-option buttons.
        /// Hidden in full screen and disabled during PLAY and REC.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.ButtonItem buttonItemFullScreen;
        /// <summary>
        /// Playback bar, also exposed as `ToolBarPlay`. `FullScreen` hides it only when asked to
        /// with `bOpenMscFile`.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlay;
        private DevComponents.DotNetBar.ButtonItem buttonItemMdi;
        private DevComponents.DotNetBar.ButtonItem buttonItemStop;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlayer;
        /// <summary>
        /// Body-change submenu, made visible only for a single selected player.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItemChangeBody;
        private DevComponents.DotNetBar.ButtonItem buttonItemM2;
        private DevComponents.DotNetBar.ButtonItem buttonItemF2;
        private DevComponents.DotNetBar.ButtonItem buttonItemF1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        /// <summary>
        /// Play-speed box whose text changes are parsed and sent to the editor as play speed.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem textBoxItem1;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemPlaySpeed;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        /// <summary>
        /// Start-frame box read by the play button when playback starts from a stopped state.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem textBoxItem_StartFrame;
        private DevComponents.DotNetBar.ButtonItem button_SolutionRate;
        private DevComponents.DotNetBar.ButtonItem buttonItem_PackObject;
        private DevComponents.DotNetBar.ButtonItem buttonItem_UnPackObject;
        private DevComponents.DotNetBar.ButtonItem buttonItemM1;
        private DevComponents.DotNetBar.ButtonItem BTN_ShowHideFPSDebugInfo;
        private DevComponents.DotNetBar.ButtonItem buttonItemRenderOption;
        /// <summary>
        /// Editing toolbar. It is enabled by the edit state only while `m_bEnableBar3` allows it.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem buttonItemSelect;
        private DevComponents.DotNetBar.ButtonItem buttonItemMove;
        private DevComponents.DotNetBar.ButtonItem buttonItemRotate;
        private DevComponents.DotNetBar.ButtonItem buttonItemScale;
        private DevComponents.DotNetBar.ButtonItem btn_ItemRotateReset;
        /// <summary>
        /// Coordinate-space selector whose index is passed as the engine's coordinate mode.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem comboBoxCoord;
        private DevComponents.Editors.ComboItem comboItemCoord_World;
        private DevComponents.Editors.ComboItem comboItemCoord_Local;
        private DevComponents.DotNetBar.ButtonItem buttonItemZoom;
        private DevComponents.DotNetBar.ButtonItem buttonItemfloor;
        private DevComponents.DotNetBar.ButtonItem buttonItemCopyPaste;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItemLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionLight;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItemWeather;
        private DevComponents.DotNetBar.ButtonItem buttonItem_SubTitles;
        private DevComponents.DotNetBar.ButtonItem buttonItem_MovieRec;
        private DevComponents.DotNetBar.ButtonItem buttonItemCurve;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlacePlayer;
        private DevComponents.DotNetBar.ButtonItem buttonItemChangePlayer;
        private DevComponents.DotNetBar.ButtonItem buttonItemChangeToM1;
        private DevComponents.DotNetBar.ButtonItem buttonItemChangeToM2;
        private DevComponents.DotNetBar.ButtonItem buttonItemChangeToF1;
        private DevComponents.DotNetBar.ButtonItem buttonItemChangeToF2;

        #endregion
    }
}
