/*
 * Main editor window: it hosts the scene view as an MDI child, docks the animation timeline and
 * tool panel, and routes menu, hotkey, drag-and-drop and plot-change events into scene loading,
 * saving and editing. File loads go through MainController, whose Before/After events let this
 * form ask about unsaved changes, close the current scene and record recent files. UpdateView's
 * BeforeLoadScene case builds the panels and scene form through LoadScene. A 10 ms dispatcher
 * timer drives engine updates, rendering and both auto-save checks, and a low-level keyboard hook
 * turns key combinations into editor commands. Unsaved state is tracked by the Save button's
 * Enabled flag plus m_isNeedAutoSave.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using EditorControl;
using System.Windows.Threading;

using System.Threading;
using MovieEditor.DataLayer;
using System.Diagnostics;
using MovieEditor.Controller;
using MovieEditor.Managers;
using MovieEditor.Environment;
using MovieEditor.ActorEditor;
using MovieEditor.Properties;
using MovieEditor.LogicalInfo;
using System.Runtime.InteropServices;
using MovieEditor.History;
using System.Linq;
using AniBrowser = MovieEditor.ResourceExplorer.AniBrower;

namespace MovieEditor
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IView
    {
        /// <summary>
        /// Static, so every MainForm shares one map picker. Its MapId, FilePath and MapName hold
        /// the last map chosen in the dialog or set through SetSelectedMap, and CreateSceneFrom
        /// reads them.
        /// </summary>
        private static SceneList s_SceneList = new SceneList();

        public SceneList sceneList { get { return s_SceneList; } }

        /// <summary>
        /// Compared against the exact culture name, so only zh-CN, not other Chinese cultures,
        /// selects the Chinese text in the save and read-only prompts. It is fixed when the form is
        /// constructed.
        /// </summary>
        private bool m_bIsCurrentUICutureChinese = string.Equals(Thread.CurrentThread.CurrentUICulture.ToString(), "zh-CN");

        /// <summary>
        /// Path of the current .kms save target. CloseSceneFrom empties it, and File.Exists is
        /// false for an empty path, so the next SaveToFile shows the file dialog. BeforeLoadKMS
        /// sets it to the loaded file and SaveToFile sets it to the chosen path.
        /// </summary>
        private string m_strSaveFileName = string.Empty;

        private ToolPanel m_ToolPanel;
        private AnimationControl m_AnimationControl;
        private SceneForm m_SceneForm;

        public bool resetLayout;

        /// <summary>
        /// Performs the file and map loads. Its Before/After load events are wired in BindEvent,
        /// and loads are started from the menu, drag-drop, recent-file and observer handlers.
        /// </summary>
        private MainController controller = new MainController();

        /// <summary>
        /// These three properties read straight through to m_AnimationControl, which
        /// InitAnimationPanel creates only when a scene is first loaded, so they need a loaded
        /// scene.
        /// </summary>
        public int AnimationCurrentFrame
        {
            get
            {
                return m_AnimationControl.CurrentFrame;
            }
        }

        public List<KAction> AnimationCurrentActivedAction
        {
            get
            {
                return m_AnimationControl.CurrentActivedAction;
            }
        }

        public List<KElement> SelectedElements
        {
            get
            {
                return m_AnimationControl.SelectedElements;
            }
        }

        public SceneForm sceneform
        {
            get { return m_SceneForm; }
            set
            {
                m_SceneForm = value;
            }
        }

        public MiddleMapForm middleMapForm
        {
            get { return m_MiddleMapForm; }
        }
        /// <summary>
        /// Both files live under StartupPath\Layout. The first holds the user's last layout, saved
        /// on close and after Reset Layout. The second is captured on a run with no saved layout,
        /// and Reset Layout loads it.
        /// </summary>
        private string LayoutFileName = "MainFormLayout.xml";
        private string originalLayoutFileName = "DefaultLayout.xml";
        /// <summary>
        /// Set in the constructor to StartupPath + "/AutoSave/". It is used when no auto-save
        /// folder is configured and as the base of the RC auto-save folder.
        /// </summary>
        private string m_strDefaultAutoSavePath = string.Empty;

        /// <summary>
        /// True while a .kmsc plot file is open. BeforeLoadKMSC sets it; BeforeLoadKMS and
        /// scene-list loads clear it. In this mode isNeedSave and isNeedAutoSave stay false and
        /// most editing buttons are disabled.
        /// </summary>
        public bool bOpenMscFile
        {
            set 
            {
                m_bOpenMscFile = value;
            }
            get
            {
                return m_bOpenMscFile;
            }
        }

        /// <summary>
        /// The dispatcher timer ticks on the UI thread at Input priority. Its interval is also the
        /// frame-rate limit edited through textBoxFPSLimmit.
        /// </summary>
        private DispatcherTimer m_timer = new DispatcherTimer(DispatcherPriority.Input);

        /// <summary>
        /// Turned off only around the LoadKms observer call, so that load skips the unsaved-changes
        /// prompt in Controller_BeforeLoadKMS.
        /// </summary>
        private bool m_bEnableCheckSave = true;

        /// <summary>
        /// Controls the resolution prompt after a .kms load. Publish builds switch it off for good,
        /// and the LoadKms observer switches it off for one call.
        /// </summary>
        private bool m_bEnableCheckResoulution = true;

        public MainForm()
        {
            // This must run first, because every line below uses designer-created items.
            InitializeComponent();
            buttonItemRedo.ColorTable = eButtonColor.Flat;
            buttonItemUndo.ColorTable = eButtonColor.Flat;
            m_timer.IsEnabled = false;
            // 10 ms is 10 × 10,000 = 100,000 ticks, a 100 FPS cap. InitTextBoxFPSLimmit reads this
            // interval, so it must stay after this line.
            m_timer.Interval = TimeSpan.FromTicks((long)TimeSpan.TicksPerMillisecond * 10);
            m_timer.Tick += new EventHandler(timer_Tick);

            m_strDefaultAutoSavePath = EditorLayer.StartupPath + "/AutoSave/";

            // No scene form exists yet and plot mode is off, so this disables Save As, the tool
            // panel, the actor editor and similar buttons until LoadMap succeeds.
            EnableToolButtom(false);

            InitTextBoxFPSLimmit();

            // The middle map form is static and created when the type is initialised. Registering
            // it here lets it receive plot updates while hidden.
            PlotDataManager.Instance.AddView(m_MiddleMapForm);
            m_MiddleMapForm.Hide();

            // The registry read must come before InitRecentFiles, which builds the submenu from
            // m_strRecentFiles.
            ReadRecentFileFormReg();
            InitRecentFiles();

            // Publish builds hide the FPS readout and never offer to switch resolution after a
            // load.
            if (EditorConfig.Instance.IsPublish)
            {
                labelItemFPS.Visible = false;
                m_bEnableCheckResoulution = false;
            }
            else
            {
                labelItemFPS.Visible = true;
            }

            BindEvent();
        }

        private void BindEvent()
        {
            // Only the controller's load events are wired here. The form's own events come from
            // InitializeComponent, and the PlotDataManager registrations come from MainForm_Load.
            controller.BeforeLoadKMS += Controller_BeforeLoadKMS;
            controller.AfterLoadKMS += Controller_AfterLoadKMS;
            controller.BeforeLoadKMSC += Controller_BeforeLoadKMSC;
            controller.AfterLoadKMSC += Controller_AfterLoadKMSC;
        }

        private void Controller_AfterLoadKMSC(AfterLoadEventArgs e)
        {
        }

        /// <summary>
        /// Runs before a .kmsc plot loads. An open scene first has its layout reset and then goes
        /// through the save prompt. A Yes or No answer closes the scene; Cancel sets e.Cancel. Plot
        /// mode is switched on at the end.
        /// </summary>
        private void Controller_BeforeLoadKMSC(BeforeLoadEventArgs e)
        {
            if (m_SceneForm != null)
            {
                //没有保存离开关闭时，所有布局将会恢复到默认布局
                m_SceneForm.ResetLayout();

                if (CheckNeedSaveFile())
                {
                    CloseSceneFrom();
                }
                else
                {
                    // Returning here leaves m_bOpenMscFile unchanged. BeforeLoadEventArgs.Cancel
                    // is set in this branch, as in the kms handler.
                    e.Cancel = true;
                    return;
                }
            }
            m_bOpenMscFile = true;
        }

        private bool m_IsLoadingKms = false;
        /// <summary>
        /// Clears the loading flag first, so later edits mark the scene dirty again even after a
        /// failed load. On success it checks resolution, moves the file to the front of the recent
        /// list, saves the list and rebuilds the menu. It then resumes drawing of the animation
        /// control, which LoadMap keeps suspended during a .kms load.
        /// </summary>
        private void Controller_AfterLoadKMS(AfterLoadEventArgs e)
        {
            m_IsLoadingKms = false;
            if (!e.LoadSuccessful)
            {
                return;
            }

            if (m_bEnableCheckResoulution)
            {
                CheckResolution();
            }

            UpdateRencentFileList(e.FileName);
            WriteRecentFileToReg();
            InitRecentFiles();

            DrawingControl.ResumeDrawing(m_AnimationControl);
        }

        /// <summary>
        /// Runs before a .kms load. It offers to save and closes the open scene, and Cancel aborts
        /// the load. A missing file is rejected with a desktop alert. Otherwise it leaves plot
        /// mode, sets m_IsLoadingKms so edit events raised during the load don't mark the scene
        /// dirty, clears both auto-save flags and records the file as the save target.
        /// </summary>
        private void Controller_BeforeLoadKMS(BeforeLoadEventArgs e)
        {
            if (m_SceneForm != null && m_bEnableCheckSave)
            {
                if (CheckNeedSaveFile())
                {
                    CloseSceneFrom();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (!File.Exists(e.FileName))
            {
                // The alert shows the path followed by a Chinese "does not exist" suffix.
                DesktopAlert.Show(e.FileName + "不存在");
                e.Cancel = true;
                return;
            }

            m_bOpenMscFile = false;
            m_IsLoadingKms = true;
            m_isNeedAutoSave = false;
            m_strSaveFileName = e.FileName;
            GARLATIXAttributeOperator.m_bIsNeedAutoSave = false;
        }

        /// <summary>
        /// Called from LoadScene after the scene form exists, because both branches below rely on
        /// m_SceneForm.
        /// </summary>
        private void RestoreLayout()
        {
            string filePath = EditorLayer.StartupPath + "\\Layout\\" + LayoutFileName;
            if (File.Exists(filePath))
            {
                try
                {
                    // A layout file that fails to load is deleted, so the next start takes the
                    // else branch and captures the default layout again.
                    dotNetBarManager1.LoadLayout(filePath);
                }
                catch (Exception)
                {
                    File.Delete(filePath);
                }
                
                // The scene form's MDI mode and full-screen state come from user settings.
                // FullScreen toggles m_bFullScreen, so the saved size and location are applied
                // first, and the single call turns full screen on only when the flag is currently
                // off.
                bool mdiMode = Settings.Default.SceneFormMDIMode;
                m_SceneForm.ResetSceneFormLayout();
                if (!mdiMode)
                    m_SceneForm.ChangeMdiState(mdiMode);

                if (Settings.Default.SceneFormFullScreenMode)
                {
                    m_SceneForm.WindowState = FormWindowState.Normal;
                    m_SceneForm.Height = Settings.Default.SceneFormHeight;
                    m_SceneForm.Width = Settings.Default.SceneFormWidth;
                    m_SceneForm.DesktopLocation = Settings.Default.SceneFormLoc;
                    FullScreen();
                }
            }
            else
            {
                // With no saved layout, this makes sure the hidden Layout folder exists and then
                // saves the current layout as DefaultLayout.xml, which buttonResetLayout later
                // loads. If the folder can't be created, the snapshot is skipped.
                string folder = EditorLayer.StartupPath + "\\Layout";
                if (System.IO.Directory.Exists(folder) == false)
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(folder).Attributes = System.IO.FileAttributes.Hidden | System.IO.FileAttributes.Directory;
                    }
                    catch
                    { 
                        return;
                    }
                }
                dotNetBarManager1.SaveLayout(EditorLayer.StartupPath + "\\Layout\\" + originalLayoutFileName);
            }
        }

        /// <summary>
        /// Both panels are created once and reused across scene loads. Each Init method does
        /// nothing when its field is already set.
        /// </summary>
        private void InitContorl()
        {
            InitAnimationPanel();
            InitToolPanal();
        }


        /// <summary>
        /// The order matters: the panels must exist before the scene form loads the map, and
        /// RestoreLayout needs the scene form.
        /// </summary>
        private void LoadScene()
        {
            InitContorl();
            CreateSceneFrom();
            RestoreLayout();
        }

        private void InitContorlData()
        {
            if (m_AnimationControl != null)
            {
                m_AnimationControl.InitData();
            }
        }

        /// <summary>
        /// Handles every theme button and the colour picker. A string parameter is parsed as an
        /// eOffice2007ColorScheme name and applied directly; Enum.Parse throws for a name that is
        /// not in the enum. A Color parameter builds a colour table from m_BaseColorScheme tinted
        /// by that colour.
        /// </summary>
        private void AppCommandTheme_Executed(object sender, EventArgs e)
        {
            ICommandSource commandSource = sender as ICommandSource;
            if (commandSource.CommandParameter is string)
            {
                eOffice2007ColorScheme theme = (eOffice2007ColorScheme) Enum.Parse(typeof (eOffice2007ColorScheme), commandSource.CommandParameter.ToString());
                this.ribbonControl1.Office2007ColorTable = theme;
            }
            else if (commandSource.CommandParameter is Color)
            {
                DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, m_BaseColorScheme, (Color)commandSource.CommandParameter);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Gives a live preview while the pointer moves over the picker. The final colour is
        /// applied by the command after SelectedColorChanged stores it.
        /// </summary>
        private void buttonStyleCustom_ColorPreview(object sender, ColorPreviewEventArgs e)
        {
            DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, m_BaseColorScheme, e.Color);
        }

        /// <summary>
        /// Storing the colour as the command parameter sends AppCommandTheme_Executed down its
        /// Color branch. The flag stops ExpandChange from dropping the preview when the picker
        /// closes.
        /// </summary>
        private void buttonStyleCustom_SelectedColorChanged(object sender, EventArgs e)
        {
            m_ColorSelected = true;
            this.buttonStyleCustom.CommandParameter = buttonStyleCustom.SelectedColor;
        }

        private void buttonStyleCustom_ExpandChange(object sender, EventArgs e)
        {
            // Closing the picker without choosing a colour drops the live preview.
            if (buttonStyleCustom.Expanded)
                m_ColorSelected = false;
            else if (!m_ColorSelected)
                this.ribbonControl1.Office2007ColorTable = m_BaseColorScheme;
        }

        private void CreateSceneFrom()
        {
            LoadMap(s_SceneList.MapId, s_SceneList.FilePath);
        }

        /// <summary>
        /// The base table that custom colours tint, and the one a picker closed without a choice
        /// restores.
        /// </summary>
        private DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme m_BaseColorScheme = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;

        /// <summary>
        /// Builds a new MDI child scene form and loads the map into it. The timer and the drawing
        /// of both the scene and the animation control are suspended during SceneForm.LoadScene. On
        /// success the timer and scene drawing resume, and the tool buttons are enabled. The
        /// animation control resumes here unless a .kms load is running, in which case
        /// Controller_AfterLoadKMS resumes it. On failure the timer stays off and drawing stays
        /// suspended.
        /// </summary>
        private void LoadMap(int nMapId, string strMapPath)
        {
            // In plot mode, models cannot be picked in the scene.
            CommandHelper.bModelSelectable = !m_bOpenMscFile;


            m_SceneForm = new SceneForm();
            m_SceneForm.TopLevel = false;
            m_SceneForm.Text = s_SceneList.MapName;
            m_SceneForm.MovieMainForm = this;
            m_SceneForm.MdiParent = this;

            m_SceneForm.EnableToolButton(!m_bOpenMscFile);
            m_SceneForm.Show();
            EnableTimer(false);
            DrawingControl.SuspendDrawing(m_AnimationControl);
            DrawingControl.SuspendDrawing(m_SceneForm);

            // Resetting both save clocks here makes the first auto-save interval count from this
            // load, not from an earlier scene.
            m_lastSaveTime = DateTime.Now.Ticks;
            m_lastSaveTimeRC = DateTime.Now.Ticks;
            if (m_SceneForm.LoadScene(nMapId, strMapPath) == true)
            {
                EnableTimer(true);
                DrawingControl.ResumeDrawing(m_SceneForm);
                if (!m_IsLoadingKms)
                {
                    DrawingControl.ResumeDrawing(m_AnimationControl);
                }
                EnableToolButtom(true);
                // After every successful map load, a fixed command string is sent to the engine.
                EngineLayer.atlEngine.ExecCommand("dlsscmd 1 0 0 1");
            }
        }

        /// <summary>
        /// Tears down the current scene. It disables the tools, clears the panel data, closes the
        /// outline view and the scene form, then forgets the save path so the next save asks for a
        /// file. m_bCanClose is set before Close is called. Afterwards the undo and redo buttons
        /// are refreshed from KHistoryManager.
        /// </summary>
        private void CloseSceneFrom()
        {
            EnableToolButtom(false);

            if (m_ToolPanel != null)
            {
                m_ToolPanel.ClearData();
            }

            if (m_AnimationControl != null)
            {
                m_AnimationControl.ClearData();
            }

            if (m_outLineView != null && !m_outLineView.IsDisposed)
            {
                m_outLineView.Close();
            }

            if (m_SceneForm != null && m_SceneForm.IsDisposed == false)
            {
                m_SceneForm.m_bCanClose = true;
                m_SceneForm.Close();
            }
            m_SceneForm = null;
            m_strSaveFileName = string.Empty;

            RefreshUndoRedoButton();
        }

        private bool m_isNeedAutoSave = false;
        /// <summary>
        /// The Save button's Enabled state is the dirty flag. UpdateView turns it on for edit
        /// events; SaveToFile and AfterLoadScene turn it off. Plot mode never counts as dirty.
        /// </summary>
        public bool isNeedSave {
            get
            {
                return buttonSave.Enabled && !m_bOpenMscFile;
            }
        }

        /// <summary>
        /// Edit events set this flag. A save, a load or an auto-save clears it, and CheckAutoSave
        /// polls it on every tick.
        /// </summary>
        public bool isNeedAutoSave
        {
            get
            {
                return m_isNeedAutoSave && !m_bOpenMscFile;
            }
        }

        /// <summary>
        /// Displays a dialog that propmts the user to save if the project is dirty
        /// </summary>
        /// <returns>
        /// True if the user chooses 'save'or 'no' (don't save).  False if the user chooses 'cancel'.
        /// </returns>
        private bool CheckNeedSaveFile()
        {
            // Environment changes are offered for saving first, on their own. Cancelling that file
            // dialog does not stop the scene prompt below.
            SaveWeather();
            if (isNeedSave)
            {
                // Yes returns SaveToFile's result, so a Save As dialog closed without a file
                // returns false and callers keep the scene open, as with Cancel. No returns true
                // without saving.
                DialogResult res = m_bIsCurrentUICutureChinese ? 
                    MessageBox.Show("场景数据有变更，是否要保存？", "保存文件提示", MessageBoxButtons.YesNoCancel)
                    : MessageBox.Show("Data has been changed. Save?", "Save File", MessageBoxButtons.YesNoCancel);
                if (res == DialogResult.Yes)
                {
                    return SaveToFile(false);
                }
                else if (res == DialogResult.Cancel)
                {
                    return false;
                }

                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Public entry for closing the scene from outside. It returns false when the user cancels,
        /// so the caller can keep its form open.
        /// </summary>
        public bool OnCloseSceneFrom()
        {
            if (CheckNeedSaveFile())
            {
                CloseSceneFrom();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Nothing changes unless the scene list dialog answers Yes. An open scene goes through the
        /// save prompt; then plot mode is turned off and the controller loads the chosen map.
        /// </summary>
        private void buttonLoadScene_Click(object sender, EventArgs e)
        {
            if (s_SceneList.ShowDialog(this) == DialogResult.Yes)
            {
                if (m_SceneForm != null)
                {
                    if (CheckNeedSaveFile())
                    {
                        CloseSceneFrom();
                    }
                    else
                    {
                        return;
                    }
                }
                
                m_bOpenMscFile = false;
                controller.LoadMap(s_SceneList.MapId, s_SceneList.FilePath, true);

                if (null != m_SceneForm)
                {
                    // Added only when the load left a scene form. SaveToFile later keeps the title
                    // text before the first space and replaces the rest with the file path.
                    m_SceneForm.Text += " 未命名";
                }
            }
        }

        /// <summary>
        /// Closing is refused while a scene form exists, so the scene must be closed first, for
        /// example through OnCloseSceneFrom. Otherwise the timer stops, the dock layout and
        /// full-screen flag are saved, the tool panel closes and the keyboard hook is removed.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_SceneForm != null)
            {
                e.Cancel = true;
                return;
            }

            // timer_Tick checks this flag and returns at once, so no engine work runs once closing
            // has started.
            m_isClosing=true;
            m_timer.IsEnabled = false;
            
            try
            {
                
                dotNetBarManager1.SaveLayout(EditorLayer.StartupPath + "\\Layout\\" + LayoutFileName);
                Settings.Default.SceneFormFullScreenMode = m_bFullScreen;
                Settings.Default.Save();
            }
            catch (System.Configuration.ConfigurationException theException)
            {
                // For a configuration failure, the message also names the settings file reported
                // by the inner exception.
                String filename = (theException.InnerException as System.Configuration.ConfigurationErrorsException).Filename;
                MessageBox.Show(theException.Message + "  \nFile:" + filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            if (m_ToolPanel != null)
            {
                m_ToolPanel.Close();
            }
            StopHook();
        }

        /// <summary>
        /// Creates the timeline once, registers it for plot updates and fills the bottom dock panel
        /// with it. Later calls do nothing. Any exception is shown with its stack trace instead of
        /// being thrown.
        /// </summary>
        private void InitAnimationPanel()
        {
            try
            {
                if (m_AnimationControl == null)
                {
                    m_AnimationControl = new AnimationControl();
                    PlotDataManager.Instance.AddView(m_AnimationControl);
                    this.panelDockContainerAni.Controls.Add(m_AnimationControl);
                    m_AnimationControl.Dock = DockStyle.Fill;
                    m_AnimationControl.Show();
                }
               
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("MainForm::InitAnimationPanel :" + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates the tool panel once and docks it into the left dock container. Errors are shown
        /// in a message box.
        /// </summary>
        private void InitToolPanal()
        {
            try
            {
                if (m_ToolPanel == null)
                {
                    m_ToolPanel = new ToolPanel();
                    // A Form must have TopLevel set to false before it can be added to another
                    // control's Controls collection.
                    m_ToolPanel.TopLevel = false;
                    this.PanalDockContainerProGrid.Controls.Add(m_ToolPanel);
                    m_ToolPanel.Dock = DockStyle.Fill;
                    m_ToolPanel.Show();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// State commands carry an EnumMovieEditorState name as a string. With a scene open, the
        /// scene form and buttons are updated here, and the change is broadcast through
        /// PlotDataManager with this form as sender. UpdateView skips events whose sender is this
        /// form.
        /// </summary>
        private void AppCommandState_Executed(object sender, EventArgs e)
        {
            ICommandSource commandSource = sender as ICommandSource;
            if (commandSource.CommandParameter is string)
            {
                EnumMovieEditorState state = (EnumMovieEditorState)Enum.Parse(typeof(EnumMovieEditorState), commandSource.CommandParameter.ToString());
                if (m_SceneForm != null)
                {
                    EditStateChecked(state);
                    EnableStateButton(state);
                    PlotDataManager.Instance.ChangeMovieEditorState(this, state, true);
                }
            }
        }

        private void EditStateChecked(EnumMovieEditorState _state)
        {
            if (m_SceneForm != null)
                m_SceneForm.SetEditState(_state);
        }

        /// <summary>
        /// Only the four playback states change anything; any other state leaves the buttons as
        /// they are. Plot mode returns at once.
        /// </summary>
        private void EnableStateButton(EnumMovieEditorState _state)
        {
            if (m_bOpenMscFile)
            {
                return;
            }
            switch (_state)
            {
                case EnumMovieEditorState.MES_PLAY:
                case EnumMovieEditorState.MES_REC:
                case EnumMovieEditorState.MES_PAUSE:
                case EnumMovieEditorState.MES_STOP:
                {
                    // PLAY and REC lock editing; PAUSE and STOP unlock it. For example, STOP
                    // enables undo and redo first, then RefreshUndoRedoButton disables whichever
                    // one has no history, so these two steps must stay in this order.
                    bool bPlotState = _state == EnumMovieEditorState.MES_PLAY || _state == EnumMovieEditorState.MES_REC;
                    ScriptButton.Enabled = !bPlotState;
                    buttonItemToolPanel.Enabled = !bPlotState;
                    buttonItemUndo.Enabled = !bPlotState;
                    buttonItemRedo.Enabled = !bPlotState;
                    buttonItem_ActorEditor.Enabled = !bPlotState;
                    if (!bPlotState)
                    {
                        RefreshUndoRedoButton();
                    }
                    if (m_ToolPanel != null)
                        m_ToolPanel.Enabled = !bPlotState;
                }
                    break;
            }
        }

        /// <summary>
        /// Called with false at construction and from CloseSceneFrom, and with true after a
        /// successful map load. Plot mode overrides bEnable: the timeline and tool docks are
        /// hidden, the scene's play toolbar is shown, and the editing buttons stay disabled.
        /// </summary>
        private void EnableToolButtom(bool bEnable)
        {
            if (m_SceneForm != null)
            {
                m_SceneForm.ToolBarPlay.Visible = m_bOpenMscFile;
            }
            bar3.Visible = !m_bOpenMscFile;
            bar4.Visible = !m_bOpenMscFile;
            if (m_bOpenMscFile)
            {
                buttonSaveAs.Enabled = false;
                buttonItemToolPanel.Enabled = false;
                buttonItem_ActorEditor.Enabled = false;
                buttonItemResourceExplorer.Enabled = false;
                buttonOutLineView.Enabled = false;
                buttonItem_Hierarchical.Enabled = false;
                return;
            }

            // Reset Layout and the tool dock follow bEnable only outside plot mode.
            buttonSaveAs.Enabled = bEnable;
            buttonItemToolPanel.Enabled = bEnable;
            buttonItem_ActorEditor.Enabled = bEnable;
            buttonItemResetLayout.Enabled = bEnable;
            buttonItemResourceExplorer.Enabled = bEnable;
            buttonOutLineView.Enabled = bEnable;
            buttonItem_Hierarchical.Enabled = bEnable;
            bar4.Enabled = bEnable;
        }

        /// <summary>
        /// Opens one .kms file. The dialog starts in the remembered folder when EditorLayer has
        /// one, otherwise in the sources folder. An empty FileName after the dialog means it was
        /// cancelled. The chosen path is stored as both the last open folder and the current .kms
        /// folder before the controller starts the load.
        /// </summary>
        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MovieScene (*.kms)|*.kms";
            openFileDialog1.Multiselect = false;

            if (EditorLayer.GetMemoryFileDir())
            {
                openFileDialog1.InitialDirectory = EditorLayer.OpenFileDir;
            }
            else
            {
                openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            }
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }
            EditorLayer.SetMemoryFileDir(openFileDialog1.FileName);
            EditorLayer.SetCurrentKmsDir(openFileDialog1.FileName);

            controller.LoadKmsFile(openFileDialog1.FileName);
        }

        /// <summary>
        /// Appends the save path to the scene title, then compares the plot's stored resolution
        /// with the values GetResolutionRealRatio reports. The out values are paired crosswise:
        /// nPlotRatioY is compared with and written to ResolutionX, and nPlotRatioX with
        /// ResolutionY. A stored size of 0 on either axis skips the check.
        /// </summary>
        private void CheckResolution()
        {
            if (m_SceneForm != null)
            {
                m_SceneForm.Text += " " + m_strSaveFileName;
                int nResolutionX = (int)PlotDataManager.Instance.PlotData.PlotProperty[EnumPropertyType.EPT_Plot_ResolutionX];
                int nResolutionY = (int)PlotDataManager.Instance.PlotData.PlotProperty[EnumPropertyType.EPT_Plot_ResolutionY];
                if (nResolutionX > 0 && nResolutionY > 0)
                {
                    int nPlotRatioX = 0;
                    int nPlotRatioY = 0;
                    bool bRealWindowMaximize = false;
                    int nPlotRadio = 0;
                    m_SceneForm.GetResolutionRealRatio(out nPlotRatioX, out nPlotRatioY, out bRealWindowMaximize, out nPlotRadio);

                    // For example, a 1920×1080 plot with nPlotRatioY=1280 and nPlotRatioX=720
                    // differs, so the user is asked to switch. OK resizes the view to the plot
                    // size without saving properties. Cancel writes the current size into the plot
                    // instead.
                    if (nResolutionX != nPlotRatioY || nResolutionY != nPlotRatioX)
                    {
                        if (MessageBox.Show(string.Format("影片分辨率是{0}*{1}，当前分辨率是{2}*{3}，是否切换到{0}*{1}？", nResolutionX, nResolutionY, nPlotRatioY, nPlotRatioX), "切换分辨率", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            m_SceneForm.SetResolutionRatioWithoutSavingProperty(nResolutionY, nResolutionX, false, 100);
                        }
                        else
                        {
                            PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionX, nPlotRatioY, false);
                            PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionY, nPlotRatioX, false);
                        }
                    }
                    else if (bRealWindowMaximize)
                    {
                        // Equal sizes with a maximized window get the same choice: OK leaves
                        // maximize at the plot size, and Cancel writes the current size back into
                        // the plot.
                        if (MessageBox.Show(string.Format("当前窗口分辨率为最大化，是否切换至影片实际分辨率{0}*{1}并取消最大化？", nResolutionX, nResolutionY), "切换窗口最大化", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            m_SceneForm.SetResolutionRatioWithoutSavingProperty(nResolutionY, nResolutionX, false, 100);
                        }
                        else
                        {
                            PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionX, nPlotRatioY, false);
                            PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionY, nPlotRatioX, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is marshalled with Invoke because it is also reached from the save-hotkey worker
        /// thread. Modify is cleared only when the user picks a target file in the dialog, after
        /// the scene's environment parameters are written to that file.
        /// </summary>
        private void SaveWeather()
        {
            // Invoke runs the lambda synchronously, so callers continue only after these dialogs
            // close. Closing the file dialog without a name leaves Modify set, so the question is
            // asked again next time.
            Invoke(new System.Action(() =>
            {
                if (KEnvironmentManager.Instance.Modify)
                {
                    if ((m_bIsCurrentUICutureChinese ?
                        MessageBox.Show(this, "天气系统静态数据被修改，是否存档?", "提示", MessageBoxButtons.YesNo)
                        : MessageBox.Show(this, "Environment Setting has been Changed. Save?", "Save Setting", MessageBoxButtons.YesNo)) == DialogResult.Yes)
                    {
                        saveFileDialog1.Filter = "EnvironmentSetting File (*.ini)|*.ini";
                        saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
                        saveFileDialog1.FileName = "";
                        saveFileDialog1.ShowDialog();
                        if (saveFileDialog1.FileName == "")
                        {
                            return;
                        }
                        m_SceneForm.SaveEnvironmentParam(saveFileDialog1.FileName, saveFileDialog1.FileName, true);
                        KEnvironmentManager.Instance.Modify = false;
                    }
                }
            }));
        }

        /// <summary>
        /// Returns true only when the .kms XML is written. It refuses while bind-transform editing
        /// is active, picks a path if needed, and clears read-only flags on the .kms and its .kmsc
        /// sibling with the user's consent. It then backs up the old .kms, writes the XML, updates
        /// the recent list and writes the .kmsc. Finally it clears the dirty flags and retitles the
        /// scene form.
        /// </summary>
        private bool SaveToFile(bool bSaveAs)
        {
            if (EditorConfig.Instance.ActionBindTransEditNum != 0)
            {
                MessageBox.Show(m_bIsCurrentUICutureChinese ?
                  "绑定位移编辑中，无法保存，请先退出绑定位移编辑！"
                  : "Cannot save file while editing Bind Transform, please cancel editing first!");
                return false;
            }
            // A new scene has an empty path, for which File.Exists is false, so a plain Save
            // behaves like Save As.
            if (bSaveAs || File.Exists(m_strSaveFileName) == false)
            {
                saveFileDialog1.Filter = "MovieScene (*.kms)|*.kms";
                string initDir;
                if (File.Exists(m_strSaveFileName))
                    initDir = Path.GetDirectoryName(m_strSaveFileName);
                else
                    initDir = EditorLayer.SourcesDir;


                saveFileDialog1.InitialDirectory = initDir;
                saveFileDialog1.FileName = Path.GetFileName(m_strSaveFileName);
                // The name is filled in above, so a cancelled dialog is told by its result and not
                // by an empty FileName.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                m_strSaveFileName = saveFileDialog1.FileName;
            }

            // The sibling plot file has the same name, for example D:\m\intro.kms becomes
            // D:\m\intro.kmsc.
            string kmscFileName = Path.ChangeExtension(m_strSaveFileName, ".kmsc");

            FileInfo fi = new FileInfo(m_strSaveFileName);
            if (fi.Exists)
            {
                if (fi.IsReadOnly)
                {
                    if (MessageBox.Show(string.Format(
                        m_bIsCurrentUICutureChinese ?
                        "{0} 文件属性是只读，是否强制写入文件？"
                        : "{0} is Readonly. Forced write?", m_strSaveFileName), "Hint",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                    fi.IsReadOnly = false;
                }
            }

            FileInfo kmscFi = new FileInfo(kmscFileName);
            if (kmscFi.Exists)
            {
                if (kmscFi.IsReadOnly)
                {
                    if (MessageBox.Show(string.Format(
                        m_bIsCurrentUICutureChinese ?
                        "{0} 文件属性是只读，是否强制写入文件？"
                        : "{0} is Readonly. Forced write?",kmscFileName), "Hint",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return false;
                    }
                    kmscFi.IsReadOnly = false;
                }
            }


            // Copies the previous file before it is overwritten. A missing file is skipped, and a
            // copy failure only shows a message, so the save continues.
            BackupKmsFile(m_strSaveFileName);
            if (PlotDataManager.Instance.SaveKmsToXml(m_strSaveFileName))
            {
                // The recent list is updated only when the XML write reports success. A failed
                // write returns false and leaves the dirty flags set.
                UpdateRencentFileList(m_strSaveFileName);
                WriteRecentFileToReg();
                InitRecentFiles();
            }
            else
            {
                return false;
            }
            // PlotFile names the auto-save folders and the default export file names.
            PlotDataManager.Instance.PlotFile = m_strSaveFileName;

            // The .kmsc is written only after the XML write has succeeded.
            EngineLayer.atlEditor.SaveKmscToFile(kmscFileName, 0);
            m_isNeedAutoSave = false;

            buttonSave.Enabled = false;
            if (m_SceneForm != null)
            {
                // For example, "Map1 未命名" becomes "Map1 D:\m\intro.kms". A title with no space, or
                // one that starts with a space, is left unchanged.
                int nFlagCharIndex = m_SceneForm.Text.IndexOf(" ");
                if (nFlagCharIndex > 0)
                {
                    m_SceneForm.Text = m_SceneForm.Text.Substring(0, nFlagCharIndex) + " " + m_strSaveFileName;
                }
            }

            return true;
        }

        private void buttonSaveFile_Click(object sender, EventArgs e)
        { 
            // A new TopMost form owns the confirmation so it appears above other windows.
            // Environment settings are offered after the scene save, whatever that save returned.
            if ((m_bIsCurrentUICutureChinese ? 
                MessageBox.Show(new Form() { TopMost = true }, "是否保存？", "Hint",MessageBoxButtons.YesNo)
                :MessageBox.Show(new Form() { TopMost = true }, "Do you want to save?", "Hint", MessageBoxButtons.YesNo)) == DialogResult.No)
            {
                return;
            }
            SaveToFile(false);
            SaveWeather();
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            SaveToFile(true);
            SaveWeather();
        }

        /// <summary>
        /// Each click opens a new browser window, whose model selections are forwarded to
        /// ResourceExplorerHelper.
        /// </summary>
        private void buttonItemResourceExplorer_Click(object sender, EventArgs e)
        {
            MovieEditor.ResourceExplorer.AniBrower frmAniBrowser = new MovieEditor.ResourceExplorer.AniBrower(EngineLayer.atlEngine);
            frmAniBrowser.SelectModelEvent+=new MovieEditor.ResourceExplorer.OnSelectModel(ResourceExplorerHelper.Instance.OnSelectModel);
            frmAniBrowser.Show(this);
        }

        /// <summary>
        /// Saved to user settings on close, and RestoreLayout uses it to restore full screen.
        /// </summary>
        private bool m_bFullScreen = false;
        private bool m_bOpenMscFile = false;

        /// <summary>
        /// This toggles, so two FullScreen view events in a row return to windowed mode. The flag
        /// changes even when no scene form exists.
        /// </summary>
        private void FullScreen()
        {
            m_bFullScreen = !m_bFullScreen;
            if (m_SceneForm != null)
            {
                m_SceneForm.FullScreen(m_bFullScreen, m_bOpenMscFile);
            }
        }

        /// <summary>
        /// Unlike FullScreen, this only turns the mode off, and does nothing when it is already
        /// off.
        /// </summary>
        private void ExitFullScreen()
        {
            if (!m_bFullScreen)
            {
                return;
            }
            m_bFullScreen = false;
            if (m_SceneForm != null)
            {
                m_SceneForm.FullScreen(m_bFullScreen, m_bOpenMscFile);
            }
        }

        /// <summary>
        /// PlotDataManager calls this on every registered view. Events this form raised itself are
        /// skipped.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this)
            {
                return;
            }
            switch (e.EventId)
            {
                case ViewEventId.FullScreen:
                    FullScreen();
                    break;
                case ViewEventId.ExitFullScreen:
                    ExitFullScreen();
                    break;
                case ViewEventId.EditStateChanged:
                    {
                        if (e.Param1 is EnumMovieEditorState)
                        {
                            EnumMovieEditorState state = (EnumMovieEditorState)e.Param1;
                            EditStateChecked(state);
                            EnableStateButton(state);
                        }
                        break;
                    }
                // Param1 is the map id and Param2 the map path; both casts throw on other types.
                // Playback stops, and any open scene is closed without a save prompt before
                // LoadScene builds the panels and the scene form.
                case ViewEventId.BeforeLoadScene:
                    {
                        int nMapId = (int)e.Param1;
                        string strMapPath = (string)e.Param2;
                        PlayController.Stop();
                        s_SceneList.SetSelectedMap(nMapId, strMapPath);
                        if (m_SceneForm != null)
                        {
                            CloseSceneFrom();
                        }
                        LoadScene();
                    }
                    break;
                // A newly loaded scene starts with Save disabled and no pending auto-save.
                case ViewEventId.AfterLoadScene:
                    InitContorlData();
                    buttonSave.Enabled = false;
                    m_isNeedAutoSave = false;
                    break;
                case ViewEventId.HistoryChanged:
                    RefreshUndoRedoButton();
                    break;
                
                // Param1 set to true means Save As.
                case ViewEventId.SaveFile:
                    {
                        if (e.Param1 is bool)
                        {
                            bool bSaveAs = (bool)e.Param1;
                            SaveToFile(bSaveAs);
                        }
                    }
                    break;
                // Each listed edit event marks the scene dirty, except while m_IsLoadingKms is
                // set, when events count as part of the load. Invoke runs the button change on the
                // UI thread.
                case ViewEventId.ObjectAdded:
                case ViewEventId.ObjectRemoved:
                case ViewEventId.ValueChanged:
                case ViewEventId.ActionAdded:
                case ViewEventId.ActionRemoved:
                case ViewEventId.ElementAniGroupAdded:
                {
                        if (!m_IsLoadingKms)
                        {
                            m_isNeedAutoSave = true;
                            Invoke(new System.Action(() =>
                            {
                                buttonSave.Enabled = true;
                            }));
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Each button is enabled when its KHistoryManager list is not empty.
        /// </summary>
        private void RefreshUndoRedoButton()
        {
            bool bUndo = KHistoryManager.Instance.UndoHistoryNames.Count != 0;
            buttonItemUndo.Enabled = bUndo;

            bool bRedo = KHistoryManager.Instance.RedoHistoryNames.Count != 0;
            buttonItemRedo.Enabled = bRedo;
        }

        /// <summary>
        /// CurrentIndex is the position picked in the drop-down list, so picking the third entry
        /// (index 2) undoes three steps at once.
        /// </summary>
        private void buttonItemUndo_Click(object sender, EventArgs e) 
        {
            int count = buttonItemUndo.CurrentIndex + 1;
            KHistoryManager.Instance.Undo(count);
        }

        /// <summary>
        /// Rebuilds the drop-down each time it opens, with one entry per undo name in
        /// KHistoryManager's order.
        /// </summary>
        private void buttonItemUndo_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            buttonItemUndo.ClearListViewItems();
            int count = 0;
            int index = KHistoryManager.Instance.HistoryPosition;
            
            foreach (string name in KHistoryManager.Instance.UndoHistoryNames)
            {
                ListViewItem item = new ListViewItem();
                item.Name = "Undo" + count.ToString();
                item.Text = name;
                buttonItemUndo.Add(item);
                count++;
            }
        }

        /// <summary>
        /// Picking the first entry (index 0) redoes one step; picking index 3 redoes four.
        /// </summary>
        private void buttonItemRedo_Click(object sender, EventArgs e)
        {
            int count = buttonItemRedo.CurrentIndex + 1;
            KHistoryManager.Instance.Redo(count);
        }

        /// <summary>
        /// Works like the undo list but is filled from RedoHistoryNames; the item names reuse the
        /// "Undo" prefix.
        /// </summary>
        private void buttonItemRedo_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            buttonItemRedo.ClearListViewItems();
            int count = 0;
            int index = KHistoryManager.Instance.HistoryPosition;

            foreach (string name in KHistoryManager.Instance.RedoHistoryNames)
            {
                ListViewItem item = new ListViewItem();
                item.Name = "Undo" + count.ToString();
                item.Text = name;
                buttonItemRedo.Add(item);
                count++;
            }
        }

        /// <summary>
        /// Closed by CloseSceneFrom when a scene is torn down.
        /// </summary>
        private OutLineView m_outLineView;
        private LayerView m_layerView;
        /// <summary>
        /// Keeps one outline view at a time. A new one is created only when none exists or the
        /// previous one has been disposed. Clicks while it is open do nothing.
        /// </summary>
        private void buttonOutLineView_Click(object sender, EventArgs e)
        {
            if (m_outLineView == null)
            {
                m_outLineView = new OutLineView();
                m_outLineView.Show(this);
            }
            else
            {
                if (m_outLineView.IsDisposed)
                {
                    m_outLineView = new OutLineView();
                    m_outLineView.Show(this);
                }

            }
        }

    

        private void ReloadScriptButton_Click(object sender, System.EventArgs e)
        {
            CommandHelper.ReloadAllScript();
        }

        CameraTrackExportPanel2 m_CameraTrackExportPanel = null;

        /// <summary>
        /// Uses the same single-instance pattern as the outline view.
        /// </summary>
        private void button_ExportCameraTrackAction_Click(object sender, EventArgs e)
        {
            if (m_CameraTrackExportPanel == null)
            {
                m_CameraTrackExportPanel = new CameraTrackExportPanel2();
                m_CameraTrackExportPanel.Show(this);
            }
            else
            {
                if (m_CameraTrackExportPanel.IsDisposed)
                {
                    m_CameraTrackExportPanel = new CameraTrackExportPanel2();
                    m_CameraTrackExportPanel.Show(this);
                }
            }


        }


        private void buttonItem_ConverOldData_Click(object sender, EventArgs e)
        {
            KOldDataConversionPanel kOldDataConversionPanel = new KOldDataConversionPanel();
            kOldDataConversionPanel.ShowDialog(this);
        }

        /// <summary>
        /// Import order is the .kmsc file first, then the map to load it on; cancelling either step
        /// stops the import. The open scene is handled by Controller_BeforeLoadKMSC.
        /// </summary>
        private void ButtonImportKmsc_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Plot File (*.kmsc)|*.kmsc";
            openFileDialog1.Multiselect = false;
            openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }

            if (s_SceneList.ShowDialog() == DialogResult.Yes)
            {
                controller.LoadKmscFile(openFileDialog1.FileName, s_SceneList.MapId, s_SceneList.FilePath);
            }
        }

        /// <summary>
        /// Called by LoadMap, which keeps the timer off while a map loads, and by other forms.
        /// </summary>
        public void EnableTimer(bool bEnable)
        {
            m_timer.IsEnabled = bEnable;
        }

        private bool m_isClosing = false;
        private bool m_bSendMessage = false;
        /// <summary>
        /// Each tick runs one editor frame in this order: the pending Escape press, the scene form
        /// update, the engine update and render, both auto-save checks, then the FPS label.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (m_isClosing)
            {
                return;
            }

            // The keyboard hook sets this flag when Alt is released. The Escape down/up pair
            // (virtual key 27) is then posted to this window on the next tick, outside the hook.
            if (m_bSendMessage)
            {
                InteropManager.PostMessage(Handle, MessageConst.WM_KEYDOWN, 27, 0);
                InteropManager.PostMessage(Handle, MessageConst.WM_KEYUP, 27, 0);
                m_bSendMessage=false;
            }

            if (m_SceneForm != null)
                m_SceneForm.FrameMove();

            EngineLayer.FrameMove();

            EngineLayer.Render();
            CheckAutoSave();
            CheckAutoSaveRC();

            labelItemFPS.Text = "FPS:" + EngineLayer.s_uFPS.ToString();
        }

        private void buttonItem_SubTitles_Click(object sender, EventArgs e)
        {
            KSubtitlesParamPanel kSubtitlesParamPanel = new KSubtitlesParamPanel();
            kSubtitlesParamPanel.ShowDialog(this);
        }

        /// <summary>
        /// Picks the camera file, then a map. After the usual save prompt it creates the panels,
        /// loads the map, and imports the camera animation into it. The load passes false as its
        /// last argument, unlike the scene-list button.
        /// </summary>
        private void buttonImportMaxCameraAni_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MaxCameraAni File (*.ini)|*.ini";
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }

            if (s_SceneList.ShowDialog() == DialogResult.Yes)
            {
                if (m_SceneForm != null)
                {
                    if (CheckNeedSaveFile())
                    {
                        CloseSceneFrom();
                    }
                    else
                    {
                        return;
                    }
                }
                InitContorl();
                controller.LoadMap(s_SceneList.MapId, s_SceneList.FilePath, false);

                KMaxCameraAniLoader loader = new KMaxCameraAniLoader();
                loader.ImportMaxAni(openFileDialog1.FileName);
            }
        }


        /// <summary>
        /// Runs a batch conversion driven by a tab file with FileName, StartFrame and EndFrame
        /// columns; missing cells default to "NoName", 0 and 0. Each row writes a .kmsc next to its
        /// source, for example data\a.txt becomes data\a.kmsc. If the tab file fails to open, the
        /// batch stops without a message.
        /// </summary>
        private void buttonItem_ConverOldDataBatch_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MovieSceneTab File (*.*)|*.*";
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }
            TabFile tabFile = new TabFile();
            string filePath = openFileDialog1.FileName;
            if (!tabFile.OpenTabFile(filePath))
            {
                return;
            }
          
                string strDataFile = "";
                string strNewDataFile = "";
                int nStartFrame = 0;
                int nEndFrame = 0;
                for (int i = 0; i < tabFile.GetRowNum(); i++)
                {
                    tabFile.GetString(i, "FileName", "NoName", out strDataFile);
                    tabFile.GetInteger(i, "StartFrame", 0, out nStartFrame);
                    tabFile.GetInteger(i, "EndFrame", 0, out nEndFrame);

                    strNewDataFile = Path.ChangeExtension(strDataFile, ".kmsc");

                    CommandHelper.ConversionOldData(strDataFile, strNewDataFile, nStartFrame, nEndFrame);

                }
        }

        private void Button_ExportActionGroup_Click(object sender, System.EventArgs e)
        {
            MovieEditor.ToolForm.KActionGroupExportForm frmForm = new MovieEditor.ToolForm.KActionGroupExportForm();
            frmForm.ShowDialog(this);
        }

        private void buttonItem_Info_Click(object sender, EventArgs e)
        {
            InfoForm infoForm = new InfoForm();
            infoForm.Show(this);
        }

        private void buttonItem_PackAction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs m_AnimationControl, which exists once a scene has been loaded.
        /// </summary>
        private void buttonItemBoneAniForm_Click(object sender, EventArgs e)
        {
            m_AnimationControl.ShowBoneAniForm(null,null);
        }

        #region Help
        private void buttonItem_help_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://manual.example/");
        }
        /// <summary>
        /// Asks VersionDetector whether a newer version exists. If so, answering Yes opens the same
        /// address as Help; otherwise the current version is reported.
        /// </summary>
        private void buttonItem_CheckVersion_Click(object sender, EventArgs e)
        {
            string strVersion = string.Empty;
            string strNewVersion = string.Empty;
            if (VersionDetector.IsVersionOld(out strVersion, out strNewVersion))
            {
                if (VersionUpdataPanel.ShowModalDialog(string.Format("您使用的版本是{0}，有新版本{1}可以更新，是否更新？", strVersion, strNewVersion))
                    == DialogResult.Yes)
                {
                    Process.Start("https://manual.example/");
                }
            }
            else
            {
                VersionUpdataPanel.ShowModalDialogNoUpdate(string.Format("您使用的版本是{0}，无新版本", strVersion));
            }
        }

        private void buttonItem_ShowVersion_Click(object sender, EventArgs e)
        {
            string strVersion = VersionDetector.LoadVersion();
            VersionUpdataPanel.ShowModalDialogNoUpdate(string.Format("您使用的版本是{0}", strVersion));
        }
        #endregion

        /// <summary>
        /// Loads DefaultLayout.xml, leaves full screen, resets the scene form layout, and then
        /// saves the result as the user layout so the reset also applies at the next start. A
        /// missing or damaged default file only shows a message, and the remaining steps still run.
        /// </summary>
        private void buttonResetLayout_Click(object sender, EventArgs e)
        {
            string filePath = EditorLayer.StartupPath + "\\Layout\\" + originalLayoutFileName;
            if (File.Exists(filePath))
            {
                try
                {
                    dotNetBarManager1.LoadLayout(filePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(filePath + " 布局文件已损坏!\n" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("布局文件丢失，部分重置");
            }
            ExitFullScreen();
            if (m_SceneForm != null)
            {
                m_SceneForm.ResetLayout();
            }
        
            dotNetBarManager1.SaveLayout(EditorLayer.StartupPath + "\\Layout\\" + LayoutFileName);
        }

        #region HOOK
        /// <summary>
        /// Holding the delegate in a field keeps it from being garbage-collected while native code
        /// can still call it through the hook.
        /// </summary>
        private HookProc KeyBoardHookProcedure;
        private void BeginHook()
        {

            KeyBoardHookProcedure = new HookProc(KeyBoardHookProc);
            // Installs a global low-level keyboard hook with this process's module handle and
            // thread id 0. A return of 0 means failure, and hHook then stays 0.
            hHook = InteropManager.SetWindowsHookEx((int)MessageConst.HookType.WH_KEYBOARD_LL, KeyBoardHookProcedure, InteropManager.GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName), 0);
            if (hHook == 0)
            {
                StopHook();
            }
        }

        private void StopHook()
        {
            if (hHook != 0)
            {
                InteropManager.UnhookWindowsHookEx(hHook);
                hHook = 0;
            }
        }

        /// <summary>
        /// Runs on a worker thread started by the hook. The SetKey broadcast is sent back to the UI
        /// thread with Invoke and carries whether bone animation editing is active.
        /// </summary>
        private void SetKey_Hook()
        {
            PlotEventArg arg = new PlotEventArg(ViewEventId.SetKey, EditorConfig.Instance.BoneAniEditing);
            Action<object, PlotEventArg> update = delegate(object obj, PlotEventArg pArg)
             {
                 // BUG, 直接调用会崩溃
                 PlotDataManager.Instance.UpdateAllView(obj, pArg);
             };
            Invoke(update, null, arg);
        }

        /// <summary>
        /// Worker-thread entry for the save hotkey. Invoke runs the prompt and the save on the UI
        /// thread. In plot mode the hotkey does nothing.
        /// </summary>
        private void SaveFile_Hook(bool bShift)
        {
            Action save = ()=>
                {
                    if (!m_bOpenMscFile)
                    {
                        if (MessageBox.Show(this, "是否保存？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }

                        SaveToFile(false);
                        SaveWeather();
                    }
                };
            Invoke(save);
        }

        #region hot key
        /// <summary>
        /// Per-user registry location of the recent file list.
        /// </summary>
        private static string s_strRegistryKey = @"Software\Braririx\EVRALIA\MovieEditor";
        /// <summary>
        /// Handle returned by SetWindowsHookEx; 0 means no hook is installed.
        /// </summary>
        private int hHook = 0;

        /// <summary>
        /// Sequential layout lets Marshal.PtrToStructure copy the native keyboard record at lParam
        /// into these fields in order. Only vkCode is read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]

        private class KeyBoardHookStruct
        {
            public int vkCode;

            public int scanCode;

            public int flags;

            public int time;

            public int dwExtraInfo;
        }

        /// <summary>
        /// Called for every key event in the system while the hook is installed. A negative nCode
        /// is passed on untouched. Otherwise the Ctrl, Alt and Shift state plus the virtual key
        /// form a hotkey id. Ids missing from HotKeyTable pass through, and listed ones act only
        /// when IsActiveForm says the editor has focus. Every path ends in CallNextHookEx, so the
        /// key still reaches the focused control.
        /// </summary>
        private int KeyBoardHookProc(int nCode, Int32 wParam, IntPtr lParam)
        {
            // Runs before the nCode check, on every key event.
            if (m_SceneForm != null && m_SceneForm.Scene != null)
            {
                m_SceneForm.Scene.InputUnivrsalHotKey();
            }
            bool bIsCtrlPressed = Helper.IsCtrlPressed();
            bool bIsAtlPressed = Helper.IsAltPressed();
            bool bIsShiftPressed = Helper.IsShitPressed();

            if (nCode < 0)
            {
                return InteropManager.CallNextHookEx(hHook, nCode, wParam, lParam);
            }

            KeyBoardHookStruct MyKeyBoardHookStruct = (KeyBoardHookStruct)Marshal.PtrToStructure(lParam, typeof(KeyBoardHookStruct));
            int nHotKey = EditorLayer.GetHotKey(bIsCtrlPressed, bIsAtlPressed, bIsShiftPressed, MyKeyBoardHookStruct.vkCode);
            if (EditorLayer.HotKeyTable.ContainsKey(nHotKey) == false)
            {
                return InteropManager.CallNextHookEx(hHook, nCode, wParam, lParam);
            }

            bool bTgtForm = IsActiveForm();

            EnumHotKeyType hotKeyType = EditorLayer.HotKeyTable[nHotKey];
            // Shift adds the 0x1000 flag to the camera axis value. For example, Camera Up sends
            // 0x1100 with Shift and 0x0100 without it.
            int nAxisKeyInUniversalInput = bIsShiftPressed ? 0x00001000 : 0;

            // Key-down starts actions and key-up ends the held ones: camera moves get 1 on
            // key-down and 0 on key-up.
            if (wParam == MessageConst.WM_KEYDOWN || wParam == MessageConst.WM_SYSKEYDOWN)
            {
                if (bTgtForm)
                {
                    switch (hotKeyType)
                    {
                        // The SetKey broadcast starts on a new thread that calls SetKey_Hook,
                        // which invokes back to the UI thread, so the hook does not wait for the
                        // broadcast.
                        case EnumHotKeyType.EHKT_SetKey:
                            {
                                HookUIupdate update = new HookUIupdate();
                                update.hookUpdateDelegate += SetKey_Hook;
                                Thread newThread = new Thread(update.doUpdate);
                                newThread.Start();
                            }
                            break;
                        case EnumHotKeyType.EHKT_Undo:
                            {
                                KHistoryManager.Instance.Undo(1);
                            }
                            break;
                        case EnumHotKeyType.EHKT_Redo:
                            {
                                KHistoryManager.Instance.Redo(1);
                            }
                            break;
                        case EnumHotKeyType.EHKT_ZoomToActor:
                            {
                                // Zoom, camera moves and coordinate mode use m_SceneForm directly.
                                // IsActiveForm returns false without a scene form, so these run
                                // only when one exists.
                                m_SceneForm.SceneExecAction(EXEACTION.ZOOM_TO_OBJECT, 0, 0, 0);
                            }
                            break;
                        case EnumHotKeyType.EHKT_PlayPause:
                            {
                                // This toggles playback: PLAY goes to PAUSE, and any state other
                                // than REC goes to PLAY.
                                EnumMovieEditorState current = PlotDataManager.Instance.EditorState;
                                if (current == EnumMovieEditorState.MES_REC)
                                {
                                    //录制状态禁止暂停
                                    return InteropManager.CallNextHookEx(hHook, nCode, wParam, lParam);
                                }
                                else if (current == EnumMovieEditorState.MES_PLAY)
                                {
                                    PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE, true);
                                }
                                else
                                {
                                    PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY, true);
                                }
                            }
                            break;
                        case EnumHotKeyType.EHKT_MiddleMap:
                            {
                                OpenMiddleMap();
                            }
                            break;
                        case EnumHotKeyType.EHKT_MoveAction:
                            {
                                MoveSelectedAction();
                            }
                            break;
                        case EnumHotKeyType.EHKT_Command:
                            {
                                ShowCommandPanel();
                            }
                            break;
                        case EnumHotKeyType.EHKT_MinishGizmo:
                            {
                                MinishGizmo();
                            }
                            break;
                        case EnumHotKeyType.EHKT_MagnifyGizmo:
                            {
                                MagnifyGizmo();
                            }
                            break;
                        case EnumHotKeyType.EHKT_CamareUp:
                            {
                                m_SceneForm.MoveCamera(nAxisKeyInUniversalInput | 0x00000100, 1);
                            }
                            break;
                        case EnumHotKeyType.EHKT_CamareDown:
                            {
                                m_SceneForm.MoveCamera(nAxisKeyInUniversalInput | 0x00000800, 1);
                            }
                            break;
                        case EnumHotKeyType.EHKT_ChangeCoordMode:
                            {
                                m_SceneForm.ChangeCoordMode();
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            else if (wParam == MessageConst.WM_KEYUP || wParam == MessageConst.WM_SYSKEYUP)
            {
                // Releasing either Alt key only arms the Escape post for the next timer tick; no
                // hotkey runs for that release.
                if (MyKeyBoardHookStruct.vkCode == MessageConst.VK_LMENU || MyKeyBoardHookStruct.vkCode == MessageConst.VK_RMENU)
                {
                    m_bSendMessage= true;
                }
                else if (bTgtForm)
                {
                    switch (hotKeyType)
                    {
                        // The save runs on a new STA thread, which passes the Shift state to
                        // SaveFile_Hook; that method sends the save to the UI thread.
                        case EnumHotKeyType.EHKT_SaveFile:
                            {
                                HookUIupdate update = new HookUIupdate();
                                update.hookUpdateDelegateBool += SaveFile_Hook;
                                Thread newThread = new Thread(update.doUpdate);
                                newThread.SetApartmentState(ApartmentState.STA);
                                newThread.Start(bIsShiftPressed);
                            }
                            break;
                        case EnumHotKeyType.EHKT_Stop:
                            {
                                // Stop fires only when no modifier is held. It rewinds the time
                                // shaft to the range start when range playback is on, otherwise to
                                // frame 0, and then switches to STOP.
                                if (bIsCtrlPressed || bIsAtlPressed || bIsShiftPressed)
                                {
                                    break;
                                }
                                if (PlotDataManager.Instance.EnableRangePlay)
                                {
                                    PlotDataManager.Instance.ChangeTimeShaft(this, PlotDataManager.Instance.RangeBeginFrame, true);
                                }
                                else
                                {
                                    PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);
                                }
                                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
                            }
                            break;
                        case EnumHotKeyType.EHKT_CamareUp:
                            {
                                m_SceneForm.MoveCamera(nAxisKeyInUniversalInput | 0x00000100, 0);
                            }
                            break;
                        case EnumHotKeyType.EHKT_CamareDown:
                            {
                                m_SceneForm.MoveCamera(nAxisKeyInUniversalInput | 0x00000800, 0);
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
            return InteropManager.CallNextHookEx(hHook, nCode, wParam, lParam);
        }
        #endregion
        #endregion

        private void buttonItemVideoSetting_Click(object sender, EventArgs e)
        {
            VideoSettingForm form = new VideoSettingForm();
            form.Show(this);
        }

        private void buttonItemFaceLiftForm_Click(object sender, System.EventArgs e)
        {
            m_AnimationControl.ShowFaceLiftForm(null, null);
        }

        private void buttonItemMtlIns_Click(object sender, System.EventArgs e)
        {
            MaterialInsForm.ShowForm(this);
        }


        #region Get Focus Window
        #region 获取当前焦点窗体
        //获取焦点窗体
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        internal static extern IntPtr GetFocus();
        #endregion
        #endregion


        /// <summary>
        /// Decides whether hotkeys should act. It needs a scene form, and in plot mode focus on a
        /// ViewWindow is enough. Otherwise it refuses while a hotkey settings panel is active,
        /// while focus is in one of the listed text-editing controls, or while it is in an AdvTree
        /// inner control other than the tree itself. When the scene form has focus it returns true;
        /// otherwise it passes the active form to the animation control and still returns true.
        /// </summary>
        public bool IsActiveForm()
        {
            Form tgfFrm = Form.ActiveForm;
            Control tgtCtrl = null;
            IntPtr pFocus = GetFocus();
            if (pFocus != IntPtr.Zero)
            {
                // FromChildHandle also finds the owning .NET control when the focused handle
                // belongs to a native child window.
                tgtCtrl = Control.FromChildHandle(pFocus);
            }
            if (null == m_SceneForm)
            {
                return false;
            }
            if (m_bOpenMscFile && tgtCtrl is ViewWindow)
            {
                return true;
            }
            if (null == tgfFrm)
            {
                return false;
            }
            if (tgfFrm.GetType() == typeof(KHotKeyItemSettingPanel) || tgfFrm.GetType() == typeof(KHotKeySettingPanel))
            {
                return false;
            }
            if (null != tgtCtrl)
            {
                string tgtName = tgtCtrl.GetType().ToString();
                string[] disVisibleNames = new string[]{"DevComponents.DotNetBar.Controls.TextBoxX","System.Windows.Forms.PropertyGridInternal.PropertyGridView+GridViewEdit","DevComponents.Editors.DoubleInput","System.Windows.Forms.TextBox"};
                for (int i=0; i<disVisibleNames.Length; i++)
                {
                    if (tgtName == disVisibleNames[i])
                    {
                        return false;
                    }
                }
                if (tgtName.Contains("DevComponents.AdvTree.") && !tgtName.Contains("DevComponents.AdvTree.AdvTree"))
                {
                    // 动作编辑后，功能键设置无效的问题
                    return false;
                }
            }
            if (null == m_AnimationControl)
            {
                return false;
            }
            if (EditorLayer.CurFocusFrm == m_SceneForm)
            {
                return true;
            }
            m_AnimationControl.IsActiveForm(tgfFrm);
            return true;
        }

        /// <summary>
        /// Loads a .kms onto a different map: the file is picked first, then a map from the scene
        /// list, and cancelling either step aborts. The map's name, not its path, is passed to the
        /// controller.
        /// </summary>
        private void buttonItemImportKms_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MovieScene (*.kms)|*.kms";
            openFileDialog1.Multiselect = false;
            openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }
            if (s_SceneList.ShowDialog() != DialogResult.Yes)
            {
                return;
            }
            controller.LoadKmsFileToMap(openFileDialog1.FileName, s_SceneList.MapId, s_SceneList.MapName);
        }
        #region LimitFPS
        /// <summary>
        /// Enter applies the typed limit as ticks per frame = 10,000,000 / FPS, rounded. For
        /// example, 60 gives 166,666.67 + 0.5, which truncates to 166,667 ticks (about 16.7 ms). A
        /// negative FPS gives a negative value and is ignored, and text that is not a number throws
        /// and is reported. The box is rewritten with the parsed number, so "060" becomes "60".
        /// </summary>
        private void textBoxFPSLimmit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    long nFPS = long.Parse(textBoxFPSLimmit.Text);
                    long nTarget = (long)(10000000.0f / nFPS + 0.5f);
                    if (nTarget >= 0)
                    {
                        m_timer.Interval = TimeSpan.FromTicks(nTarget);
                        textBoxFPSLimmit.Text = nFPS.ToString();
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("出现错误：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// This is the inverse, using integer division: 100,000 ticks give 100. A result of 0,
        /// which happens when the interval is over one second, shows a Chinese error text instead.
        /// </summary>
        private void InitTextBoxFPSLimmit()
        {
            long nCurrentFps = 10000000 / m_timer.Interval.Ticks;
            if (nCurrentFps > 0)
            {
                textBoxFPSLimmit.Text = nCurrentFps.ToString();
            }
            else
            {
                textBoxFPSLimmit.Text = "初始化当前帧数错误";
            }
        }
        #endregion
        /// <summary>
        /// True once a colour is chosen in the current picker session; opening the picker resets
        /// it.
        /// </summary>
        private bool m_ColorSelected = false;

        /// <summary>
        /// backup kms file
        /// </summary>
        /// <param name="filePath">kms file path</param>
        private void BackupKmsFile(string filePath)
        {
            // An unsaved scene has no file yet, so there is nothing to back up.
            if (!File.Exists(filePath))
            {
                return;
            }
            try
            {
                // Each file name gets one backup slot: intro.kms goes to
                // StartupPath/kmsBackup/intro.kmsbackup and replaces the earlier backup, so files
                // with the same name in different folders share a slot. A toast shows the target
                // path.
                string backupPath = EditorLayer.StartupPath + "/kmsBackup";
                string fileName = Path.GetFileNameWithoutExtension(filePath);
                string targetPath = string.Format("{0}/{1}.{2}", backupPath, fileName, "kmsbackup");
                targetPath = FileHelper.NormalizeSplitChar(targetPath);

                if (!Directory.Exists(backupPath))
                {
                    Directory.CreateDirectory(backupPath);
                }
                FileInfo fi = new FileInfo(filePath);
                fi.CopyTo(targetPath, true);
                ToastNotification.Show(this, "备份文件:" + targetPath, DevComponents.DotNetBar.eToastPosition.TopCenter);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Backup KMS 出现错误：" + ex.Message);
            }
        }

        /// <summary>
        /// Polled on every timer tick. The tick difference divided by 10,000,000 gives seconds:
        /// with an interval of 300, the auto-save fires on the first tick more than 300 s after the
        /// last save. The clock resets on each auto-save and in LoadMap.
        /// </summary>
        private void CheckAutoSave()
        {
            if (!EditorConfig.Instance.EnableAutoSave || !isNeedAutoSave)
            {
                return;
            }
            long currentTime = DateTime.Now.Ticks;
            if ((currentTime - m_lastSaveTime) / 10000000.0f > EditorConfig.Instance.AutoSaveIntervalTime)
            {
                m_lastSaveTime = currentTime;
                AutoSave();
            }
        }

        /// <summary>
        /// Uses the same timing for the effect database, with its own flag on
        /// GARLATIXAttributeOperator and its own clock, but the same interval setting.
        /// </summary>
        private void CheckAutoSaveRC()
        {
            if (!EditorConfig.Instance.EnableAutoSaveRC || !GARLATIXAttributeOperator.m_bIsNeedAutoSave)
            {
                return;
            }
            long currentTime = DateTime.Now.Ticks;
            if ((currentTime - m_lastSaveTimeRC) / 10000000.0f > EditorConfig.Instance.AutoSaveIntervalTime)
            {
                m_lastSaveTimeRC = currentTime;
                AutoSaveRC();
            }
        }

        /// <summary>
        /// Rolling indexes of the auto-save files. Each one wraps to 0 once it exceeds
        /// MaxSaveFileCount.
        /// </summary>
        private long m_lastSaveTime = 0;
        private long m_lastSaveTimeRC = 0;
        private int m_nSaveIndex = 0;
        private int m_nSaveIndexRC = 0;
        /// <summary>
        /// Writes the plot to &lt;auto-save folder&gt;/&lt;plot name&gt;/&lt;plot
        /// name&gt;-&lt;index&gt;.kms, using "unKnow" as the name of a plot never saved. The
        /// configured folder is used only when the part up to its first backslash exists; otherwise
        /// the setting is cleared and saved, and the default folder is used. Errors are shown in a
        /// message box.
        /// </summary>
        private void AutoSave()
        {
            try
            {
                string plotName = "unKnow";
                if (!String.IsNullOrEmpty(PlotDataManager.Instance.PlotFile))
                {
                    plotName = Path.GetFileNameWithoutExtension(PlotDataManager.Instance.PlotFile);
                }

                string savePath;
                if (String.IsNullOrEmpty(EditorConfig.Instance.AutoSavePath))
                {
                    savePath = m_strDefaultAutoSavePath + plotName;
                }
                else
                {
                    // For example, "E:\Backup\Auto" checks "E:\". A path with no backslash yields
                    // an empty string, which Directory.Exists rejects.
                    int index = EditorConfig.Instance.AutoSavePath.IndexOf("\\");
                    if (System.IO.Directory.Exists(EditorConfig.Instance.AutoSavePath.Substring(0, index + 1)))
                    {
                        savePath = EditorConfig.Instance.AutoSavePath + "/" + plotName;
                    }
                    else
                    {
                        EditorConfig.Instance.AutoSavePath = "";
                        savePath = m_strDefaultAutoSavePath + plotName;
                        EditorConfig.Instance.SaveConfig();
                    }

                }

                // The index is post-incremented. With MaxSaveFileCount 5, the names run from -0 to
                // -5 and then back to -0, so at most six files are kept.
                string targetPath = String.Format("{0}/{1}-{2}.kms", savePath, plotName, (m_nSaveIndex++));
                targetPath = FileHelper.NormalizeSplitChar(targetPath);
                if (m_nSaveIndex > EditorConfig.Instance.MaxSaveFileCount)
                {
                    m_nSaveIndex = 0;
                }
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                // Unlike SaveToFile, this leaves the save path, the Save button and the recent
                // list alone, so the scene still counts as needing a real save.
                PlotDataManager.Instance.SaveKmsToXml(targetPath);
                m_isNeedAutoSave = false;
                string strinfo = string.Format("{1}AutoSave :{0}", targetPath, DateTime.Now.ToString());
                ToastNotification.Show(this, strinfo, DevComponents.DotNetBar.eToastPosition.TopCenter);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AutoSave KMS 出现错误：" + ex.Message);
            }
        }
        /// <summary>
        /// 自动保存rc逻辑
        /// </summary>
        private void AutoSaveRC()
        {
            // Uses the same rolling naming as AutoSave for the .rcdb file, placed under the
            // default folder's RC subfolder unless an RC folder is configured. If the folder can't
            // be created, the error is shown, the method returns, and the flag stays set.
            string plotName = "unKnow";
            if (!String.IsNullOrEmpty(PlotDataManager.Instance.PlotFile))
            {
                plotName = Path.GetFileNameWithoutExtension(PlotDataManager.Instance.PlotFile);
            }
            string rcName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            if (!string.IsNullOrEmpty(rcName))
            {
                rcName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            }

            string savePath = string.Empty;
            if (string.IsNullOrEmpty(EditorConfig.Instance.AutoSaveRCPath))
            {
                savePath = m_strDefaultAutoSavePath + "/RC/" + plotName;
            }
            else
            {
                savePath = System.IO.Path.Combine(EditorConfig.Instance.AutoSaveRCPath, plotName);
            }

            // Shares MaxSaveFileCount with AutoSave but keeps its own index.
            string targetPath = String.Format("{0}/{1}-{2}.rcdb", savePath, plotName, (m_nSaveIndexRC++));
            targetPath = FileHelper.NormalizeSplitChar(targetPath);
            if (m_nSaveIndexRC > EditorConfig.Instance.MaxSaveFileCount)
            {
                m_nSaveIndexRC = 0;
            }
            try
            {
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("AutoSave RC 出现错误：" + ex.Message);
                return;
            }
            GARLATIXAttributeOperator.Instance.SaveRcdbFile(targetPath);

            GARLATIXAttributeOperator.m_bIsNeedAutoSave = false;
            string strinfo = string.Format("{1}AutoSave :{0}", targetPath, DateTime.Now.ToString());
            ToastNotification.Show(this, strinfo, DevComponents.DotNetBar.eToastPosition.TopCenter);
        }

        /// <summary>
        /// Opens the settings form showing the folders in effect: the configured ones, or the
        /// defaults built from m_strDefaultAutoSavePath.
        /// </summary>
        private void buttonItem_AutoSave_Click(object sender, EventArgs e)
        {
            string strAutoSavePath = string.Empty;
            string strAutoSaveRCPath = string.Empty;
            if (string.IsNullOrEmpty(EditorConfig.Instance.AutoSavePath))
            {
                strAutoSavePath = m_strDefaultAutoSavePath;
            }
            else
            {
                strAutoSavePath = EditorConfig.Instance.AutoSavePath;
            }

            if (string.IsNullOrEmpty(EditorConfig.Instance.AutoSaveRCPath))
            {
                strAutoSaveRCPath = m_strDefaultAutoSavePath + "RC/";
            }
            else
            {
                strAutoSaveRCPath = EditorConfig.Instance.AutoSaveRCPath;
            }

            AutoSaveForm frm = new AutoSaveForm(strAutoSavePath, strAutoSaveRCPath);
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Exports the scene to a chosen .kms through ExportKmsToXml without changing the save
        /// target, the dirty flag or the recent list. Like SaveToFile, it refuses while
        /// bind-transform editing is active.
        /// </summary>
        private void buttonItemExportKMS_Click(object sender, System.EventArgs e)
        {
            if (EditorConfig.Instance.ActionBindTransEditNum != 0)
            {
                MessageBox.Show(m_bIsCurrentUICutureChinese ?
                           "绑定位移编辑中，无法保存，请先退出绑定位移编辑！"
                           : "Cannot save file while editing Bind Transform, please cancel editing first!");
                return;
            }
            saveFileDialog1.Filter = "MovieScene (*.kms)|*.kms";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }

            string strOutputPath = saveFileDialog1.FileName;

            FileInfo fi = new FileInfo(strOutputPath);
            if (fi.Exists)
            {
                if (fi.IsReadOnly)
                {
                    if (MessageBox.Show(string.Format(
                        m_bIsCurrentUICutureChinese ?
                        "{0} 文件属性是只读，是否强制写入文件？"
                        : "{0} is Readonly. Forced write?", strOutputPath), "Hint",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    fi.IsReadOnly = false;
                }
            }

            PlotDataManager.Instance.ExportKmsToXml(strOutputPath);
        }

        private void buttonItem_HotKey_Click(object sender, EventArgs e)
        {
            KHotKeySettingPanel kHotKeySettingPanel = new KHotKeySettingPanel();
            kHotKeySettingPanel.ShowDialog(this);
        }
        private void buttonItem_ActorSetting_Click(object sender, EventArgs e)
        {
            MovieEditor.ActorConfig.ActorConfigForm kActorConfig = new MovieEditor.ActorConfig.ActorConfigForm();
            kActorConfig.ShowDialog(this);
        }

        /// <summary>
        /// Toggles the shared middle map window. A disposed instance is replaced, registered for
        /// plot updates and reloaded. A visible one is closed, which disposes a modeless form, so
        /// the next toggle builds a new one. A hidden one is shown centred.
        /// </summary>
        private void OpenMiddleMap()
        {
            if (m_MiddleMapForm.IsDisposed)
            {
                m_MiddleMapForm = new MiddleMapForm();
                PlotDataManager.Instance.AddView(m_MiddleMapForm);
                m_MiddleMapForm.ReloadMiddleMap();
            }

            if (!m_MiddleMapForm.Visible)
            {
                m_MiddleMapForm.StartPosition = FormStartPosition.CenterScreen;
                m_MiddleMapForm.Show(this);
            }
            else
            {
                m_MiddleMapForm.Close();
            }
        }
        #region Movie Editor MiddleMap

        private void buttonItemMiddleMap_Click(object sender, EventArgs e)
        {
            OpenMiddleMap();
        }
        /// <summary>
        /// Static and created when the type is initialised, so one middle map is shared; the
        /// constructor registers it and hides it.
        /// </summary>
        private static MiddleMapForm m_MiddleMapForm = new MiddleMapForm();



        #endregion

        /// <summary>
        /// Only the first dropped file is used, and extension checks ignore case. .kms files load
        /// as scenes; .jsonmap and .map files load as maps with id -1 and a path relative to the
        /// working folder. Other extensions are ignored.
        /// </summary>
        private void MainForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files.Length > 0)
            {
                string fileName = files[0];
                string ext = Path.GetExtension(fileName);
                if (ext.Equals(".kms", StringComparison.CurrentCultureIgnoreCase))
                {
                    controller.LoadKmsFile(fileName);
                }
                else if (ext.Equals(".jsonmap", StringComparison.CurrentCultureIgnoreCase)
                    || ext.Equals(".map", StringComparison.CurrentCultureIgnoreCase))
                {
                    string relativeMapPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, fileName);
                    controller.LoadMap(-1, relativeMapPath, true);
                }
            }
        }

        /// <summary>
        /// Any file list is accepted whatever its extensions; filtering happens on drop.
        /// </summary>
        private void MainForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.All;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        private void MainForm_DragLeave(object sender, EventArgs e)
        {

        }

        #region Manage Recent Files

        /// <summary>
        /// Creates the key if it doesn't exist. RecentFileNum gives the count and RecentFile0 to
        /// RecentFile(n-1) give the paths, newest first. Errors become a desktop alert and keep
        /// whatever was read before the error.
        /// </summary>
        private void ReadRecentFileFormReg()
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(s_strRegistryKey);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(s_strRegistryKey);
                }
                object objNum = key.GetValue("RecentFileNum");
                int fileCount = 0;
                if (objNum != null)
                {
                    fileCount = (int)objNum;
                }

                for (int i = 0; i < fileCount; i++)
                {
                    string filename = (string)key.GetValue(string.Format("RecentFile{0}", i));
                    m_strRecentFiles.Add(filename);
                }
            }
            catch (Exception ex)
            {
                DesktopAlert.Show(ex.Message);
            }

        }

        /// <summary>
        /// Writes the count and each entry. Older RecentFileN values beyond the count stay in the
        /// registry, but the count limits what is read back.
        /// </summary>
        private void WriteRecentFileToReg() 
        {
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(s_strRegistryKey);
                int fileCount = m_strRecentFiles.Count;
                key.SetValue("RecentFileNum", fileCount);
                for (int i = 0; i < fileCount; i++)
                {
                    key.SetValue(string.Format("RecentFile{0}", i), m_strRecentFiles[i]);
                }
            }
            catch (Exception ex)
            {
                DesktopAlert.Show(ex.Message);
            }
           
        }

        /// <summary>
        /// A move-to-front list capped at 10 entries. A known path moves to index 0; a new path
        /// added at the cap first drops the last, oldest entry. For example, [b, a] plus a becomes
        /// [a, b].
        /// </summary>
        private void UpdateRencentFileList(string strFileName)
        {
            if (m_strRecentFiles.Contains(strFileName))
            {
                m_strRecentFiles.Remove(strFileName);
            }
            else if (m_strRecentFiles.Count >= 10)
            {
                m_strRecentFiles.RemoveAt(m_strRecentFiles.Count - 1);
            }
            m_strRecentFiles.Insert(0, strFileName);
        }

        /// <summary>
        /// Rebuilds the submenu from the list. Each item's text is the full path, which
        /// OnRecentFileItemClick loads.
        /// </summary>
        private void InitRecentFiles()
        {
            buttonItem_RecentFiles.SubItems.Clear();
            buttonItem_RecentFiles.AddSubItems(m_strRecentFiles.ToArray());
            foreach (ButtonItem item in buttonItem_RecentFiles.SubItems)
            {
                item.Click += OnRecentFileItemClick;
            }
        }

        /// <summary>
        /// The file's folder becomes the current .kms folder before the load starts.
        /// </summary>
        private void OnRecentFileItemClick(object sender, EventArgs e)
        {
            string strFileName = (sender as ButtonItem).Text;
            EditorLayer.SetCurrentKmsDir(strFileName);
            controller.LoadKmsFile(strFileName);
        }

        /// <summary>
        /// Newest first, at most 10 entries; kept in memory and mirrored to the registry.
        /// </summary>
        private List<string> m_strRecentFiles = new List<string>();
        #endregion

        BodyCustom.BodyCustomForm m_bodyCustomForm;

        LogicalInfoForm m_LogicInfoForm;
        LogicDataModel m_LogicDataModel;
        /// <summary>
        /// Keeps a single instance, which is recreated only after it has been closed.
        /// </summary>
        private void buttonItem_BodyCustom_Click(object sender, EventArgs e)
        {
            if (null == m_bodyCustomForm || m_bodyCustomForm.IsDisposed)
            {
                m_bodyCustomForm = new BodyCustom.BodyCustomForm();
                m_bodyCustomForm.Show(this);
            }
        }

        /// <summary>
        /// The form and the model are reused, but each click creates a new presenter that binds
        /// them.
        /// </summary>
        private void buttonItem_LogicInfoForm_Click(object sender, EventArgs e)
        {
            if (m_LogicInfoForm == null || m_LogicInfoForm.IsDisposed)
            {
                m_LogicInfoForm = new LogicalInfoForm();
            }
            if (m_LogicDataModel == null)
            {
                m_LogicDataModel = new LogicDataModel();
            }

            new LogicalInfoPresenter(m_LogicInfoForm, m_LogicDataModel);
            m_LogicInfoForm.Show(this);
        }

        /// <summary>
        /// Shifts every active action by a typed frame offset as one undo group. Start frames that
        /// would go below 0 are set to 0 after a confirmation: with an offset of -5, start 3
        /// becomes 0 and start 10 becomes 5. Cancelling the dialog or the warning changes nothing.
        /// Each move also resizes the action's parent group.
        /// </summary>
        private void MoveSelectedAction()
        {

            List<KAction> list = AnimationCurrentActivedAction;

            if (list.Count == 0)
            {
                return;
            }
            EditorControl.IntegerInputDialog inputDialog = new EditorControl.IntegerInputDialog();
            inputDialog.TitleText = "移动选中的Action";
            inputDialog.PropName = "偏移帧数：";
            if (inputDialog.ShowDialog(this) == DialogResult.OK)
            {
                int nOffsetFrame = inputDialog.IntValue;
                bool bBelowZero = false;
                bool bTransIsOk = true;
                // This pass only checks whether any action would go below zero, so the user is
                // asked once.
                foreach (KAction action in list)
                {
                    if ((action.StartFrame + nOffsetFrame) < 0)
                    {
                        bBelowZero = true;
                    }
                }
                if (bBelowZero)
                {
                    if (MessageBox.Show(this, "部分action移动后开始帧数会小于0，开始帧数将自动转换为0, 确定移动么?", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        bTransIsOk = true;
                    }
                    else
                    {
                        bTransIsOk = false;
                    }
                }
                if (bTransIsOk)
                {
                    KHistoryManager.Instance.BeginGroup("移动动作块");
                    foreach (KAction action in list)
                    {
                        uint nActionId = action.ID;
                        int nStartFrame = 0;
                        if ((action.StartFrame + nOffsetFrame) > 0)
                        {
                            nStartFrame = (action.StartFrame + nOffsetFrame);
                        }
                        PlotDataManager.Instance.ChangeActionValue(this, nActionId, EnumPropertyType.EPT_ActionStartFrame, nStartFrame, true, false, true);
                        PlotDataManager.Instance.AdjustParentGroupActionSize(nActionId, null);
                    }
                    KHistoryManager.Instance.EndGroup();
                }
            }
        }

        KPlayerCheckTool m_PlayerCheckTool = null;
        /// <summary>
        /// Keeps a single instance. Each new tool is subscribed to the resource form's
        /// AfterSaveActorFile when the tool panel has one; m_ToolPanel exists once a scene has been
        /// loaded.
        /// </summary>
        private void buttonItem_ActorEdit_Click(object sender, EventArgs e)
        {
            if (m_PlayerCheckTool == null)
            {
                m_PlayerCheckTool = new KPlayerCheckTool();
                if (m_ToolPanel.ResourceForm != null)
                {
                    m_PlayerCheckTool.AfterSaveActorFile += m_ToolPanel.ResourceForm.AfterSaveActorFile;
                }
                m_PlayerCheckTool.Show(this);
            }
            else
            {
                if (m_PlayerCheckTool.IsDisposed == true)
                {
                    m_PlayerCheckTool = new KPlayerCheckTool();
                    if (m_ToolPanel.ResourceForm != null)
                    {
                        m_PlayerCheckTool.AfterSaveActorFile += m_ToolPanel.ResourceForm.AfterSaveActorFile;
                    }
                    m_PlayerCheckTool.Show(this);

                }
            }

        }

        private CommandPanel m_CommandPanel;
        /// <summary>
        /// Reuses the panel unless it has been disposed, and shows it centred and restored each
        /// time, with no owner.
        /// </summary>
        private void ShowCommandPanel()
        {
            if (m_CommandPanel == null || m_CommandPanel.IsDisposed)
            {
                m_CommandPanel = new CommandPanel();
            }
            m_CommandPanel.StartPosition = FormStartPosition.CenterScreen;
            m_CommandPanel.WindowState = FormWindowState.Normal;
            m_CommandPanel.Show();
        }

        private void MinishGizmo()
        {
            if (m_SceneForm != null)
            {
                m_SceneForm.MinishGizmo();
            }
        }

        private void MagnifyGizmo()
        {
            if (m_SceneForm != null)
            {
                m_SceneForm.MagnifyGizmo();
            }
        }

        private void buttonItem_CorrectAniFusion_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.AniFusionCorrectionForm frmAniFusionCorrection = new MovieEditor.ToolForm.AniFusionCorrectionForm();
            frmAniFusionCorrection.Show(this);
        }


        /// <summary>
        /// Runs once when the form loads. It installs the keyboard hook if enabled, registers the
        /// form as a plot view and subscribes to three load requests.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (EditorConfig.Instance.EnableHotKey)
            {
                BeginHook();
            }
            PlotDataManager.Instance.AddView(this);
            PlotDataManager.Instance.RegisterObserver(ObserverEventID.LoadMap, (pSender, arg) =>
            {
                // Storing the map in the shared scene list first means CreateSceneFrom later reads
                // the same id and path.
                s_SceneList.SetSelectedMap((int)arg.Param1, arg.Param2 as string);
                controller.LoadMap(s_SceneList.MapId, s_SceneList.FilePath, false);
            });
            PlotDataManager.Instance.RegisterObserver(ObserverEventID.LoadKms, (pSender, arg) =>
            {
                // The flags are restored as soon as LoadKmsFile returns, so only handlers that run
                // during that call see the checks turned off.
                m_bEnableCheckSave = false;
                m_bEnableCheckResoulution = false;

                controller.LoadKmsFile(arg.Param1 as string);

                m_bEnableCheckResoulution = true;
                m_bEnableCheckSave = true;
            });
            PlotDataManager.Instance.RegisterObserver(ObserverEventID.LoadKmsc, (pSender, arg) =>
            {
                // Param2 is the map id; no map path is passed.
                controller.LoadKmscFile(arg.Param1 as string, (int)arg.Param2, string.Empty);
            });
        }

        private void buttonItem_ImportAniFormFbx_Click(object sender, EventArgs e)
        {
            // The notice must come back OK before the FBX import dialog opens. The import form is
            // disposed when it closes.
            if (MessageBox.Show("剑网3官方鼓励和支持原创动作。您在使用剑网3编辑器导入动作时，请您注意确保该动作文件不违反法律法规的规定，不侵犯他人的合法权利，否则，您将自行承担因此产生的全部法律后果及责任，与剑网3无关。如剑网3发现您在剑网3渠道上发布的作品或内容存在违反相关法律法规规定或侵犯他人合法权益之情形的，剑网3将下架、删除您所发布的作品或内容，且剑网3保留向您进行法律追诉的权利。") == DialogResult.OK)
            {
                using (var fbxImportForm = new MovieEditor.Fbx.FbxImportForm())
                    fbxImportForm.ShowDialog(this);
            }
        }

        private void buttonItem_ExportBatchPlaceInfo_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Place Info (*.json)|*.json";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }

            SceneEditorFileHelper.BatchPlaceInfoExporter.Export(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Only the file name, without folder or extension, reaches the engine:
        /// Scripts\Editor\intro.lua runs as "intro".
        /// </summary>
        private void buttonItem_ExecuteScript_Click(object sender, EventArgs e)
        {
            const string filter = "Script (*.lua)|*.lua";
            string currentPath = EditorLayer.m_StartupPath + "\\" + "Scripts\\Editor";
            FileSelectEditor fileSelectEditor = new FileSelectEditor(filter, currentPath);
            if (fileSelectEditor.ShowDialog())
            {
                string strScriptFileName = Path.GetFileNameWithoutExtension(fileSelectEditor.FileName);
                EngineLayer.atlEditor.ExecScript(strScriptFileName);
            }
        }

        private void buttonItem_FaceDataOutput_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.FaceDataOuputForm faceDataOuputForm = new MovieEditor.ToolForm.FaceDataOuputForm();
            faceDataOuputForm.Show();
        }

        private void buttonItem_ImportAction_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.BatchActionImportForm batchActionForm = new MovieEditor.ToolForm.BatchActionImportForm();
            batchActionForm.Show(this);
        }

        private void buttonItem_BatchFixActionOffset_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.BatchFixActionOffsetForm batchActionForm = new MovieEditor.ToolForm.BatchFixActionOffsetForm();
            batchActionForm.Show(this);
        }

		private void buttonItem_AIStyleMigration_Click(object sender, EventArgs e)
		{
			// Needs an open scene, because m_SceneForm.Scene is passed to the form.
			var aiStyleTransferForm = new MovieEditor.ToolForm.AiStyleTransferForm(m_SceneForm.Scene);
			aiStyleTransferForm.Show(this);
		}

		private void buttonItem_ImportBluePrint_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.BluePrintImport batchActionForm = new MovieEditor.ToolForm.BluePrintImport();
            batchActionForm.Show(this);
        }

        private void buttonItem_Layer_Click(object sender, EventArgs e)
        {
            if (m_layerView == null)
            {
                m_layerView = new LayerView(this);
                m_layerView.Show(this);
            }
            else
            {
                if (m_layerView.IsDisposed)
                {
                    m_layerView = new LayerView(this);
                    m_layerView.Show(this);
                }
            }
        }

        private void buttonItem_ExportFBX_Click(object sender, EventArgs e)
        {
            // Does nothing without a scene. The suggested name is the plot file name without its
            // extension, or the window title for a plot never saved. The whole scene is exported,
            // because ExportSelected is false.
            if (sceneform == null)
                return;

            using (MovieEditor.Fbx.FbxExportForm fbxExportForm = new MovieEditor.Fbx.FbxExportForm(sceneform.Scene))
            {
                if (string.IsNullOrEmpty(PlotDataManager.Instance.PlotFile))
                {
                    fbxExportForm.ExportFileName = this.Text;
                }
                else
                {
                    fbxExportForm.ExportFileName = System.IO.Path.GetFileNameWithoutExtension(PlotDataManager.Instance.PlotFile);
                }
                fbxExportForm.ExportSelected = false;
                fbxExportForm.ShowDialog(this);
            }
        }

        private void buttonItem_ExportUSD_Click(object sender, EventArgs e)
        {
            // Suggests the export name the same way as the FBX export.
            if (sceneform == null)
                return;

            using (MovieEditor.USD.USDExportForm usdExportForm = new MovieEditor.USD.USDExportForm(sceneform.Scene))
            {
                if (string.IsNullOrEmpty(PlotDataManager.Instance.PlotFile))
                {
                    usdExportForm.ExportFileName = this.Text;
                }
                else
                {
                    usdExportForm.ExportFileName = System.IO.Path.GetFileNameWithoutExtension(PlotDataManager.Instance.PlotFile);
                }
                usdExportForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes each selected element's resource name once per line in the system default
        /// encoding, overwriting the file. Elements that PlotDataManager cannot find are skipped.
        /// </summary>
        private void buttonItem_ExportResouceInfo_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Resource List File (*.txt)|*.txt";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }

            List<string> resourceList = new List<string>();
            using (TextWriter tw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.Default))
            {
                foreach (var element in sceneform.SelectedElements)
                {
                    KElement ele = PlotDataManager.Instance.GetElement(element);
                    if (ele != null)
                    {
                        string resourceName = ele.MovieObject.ResourceName;
                        if (!resourceList.Contains(resourceName))
                        {
                            tw.WriteLine(resourceName);
                            resourceList.Add(resourceName);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Works the same way, but lists the animation resource of every actor-animation action on
        /// the selected elements, skipping repeats.
        /// </summary>
        private void buttonItem_ExportAniInfo_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Resource List File (*.txt)|*.txt";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }

            List<string> resourceList = new List<string>();

            using (TextWriter tw = new StreamWriter(saveFileDialog1.FileName, false, System.Text.Encoding.Default))
            {
                foreach (var element in sceneform.SelectedElements)
                {
                    KElement ele = PlotDataManager.Instance.GetElement(element);
                    if (ele != null)
                    {
                        foreach (var item in ele.Actions)
                        {
                            if (item.Type == EnumActionType.EAT_ActorAnimation)
                            {
                                string resourceName = item[EnumPropertyType.EPT_Action_Animation_AniResource] as string;
                                if (!resourceList.Contains(resourceName))
                                {
                                    tw.WriteLine(resourceName);
                                    resourceList.Add(resourceName);
                                }
                            }
                        }
                    }
                }
            }

        }

        private void buttonItem_ResourceListExport_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.KMSCResourceListExportForm exportForm = new MovieEditor.ToolForm.KMSCResourceListExportForm();
            exportForm.Show(this);
        }

        private void buttonItem_VRCameraImport_Click(object sender, EventArgs e)
        {
            MovieEditor.ToolForm.VRCameraTrackImport exportForm = new MovieEditor.ToolForm.VRCameraTrackImport();
            exportForm.Show(this);
        }

        private void buttonItem_FacialCapture_Click(object sender, System.EventArgs e)
        {
            MovieEditor.ToolForm.AiFacialCaptureForm exportForm = new MovieEditor.ToolForm.AiFacialCaptureForm();
            exportForm.Show(this);
        }

        private void buttonItem_TressFxSimulation_Click(object sender, System.EventArgs e)
        {
            MovieEditor.TressFX.TressFXSimulation exportForm = new MovieEditor.TressFX.TressFXSimulation();
            exportForm.Show(this);
        }
    }
}
