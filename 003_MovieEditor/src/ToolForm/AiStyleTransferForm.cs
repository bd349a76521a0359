/*
 * Drives an external AI style-transfer tool from the movie editor: a server process is started
 * from the configured tool folder, and each conversion runs a hidden client process that receives
 * style, blur, input image and output location. A preview takes a scene screenshot to a temp file,
 * converts it off the UI thread and loads the result into an embedded texture view, either on
 * demand, when the timeline cursor moves, or on a timer. While recording, a file watcher queues
 * frames written to the record output directory; on stop or pause they are converted one by one
 * into an "AI/" subfolder, with blur taken from a keyframed curve when it has keyframes. The form
 * registers with the plot data manager on load so editor events reach UpdateView, and unregisters
 * on closing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;


using MovieEditor.ResourceExplorer;
using MovieEngineCLR;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using CurveDataEditControlLib.Elements;

namespace MovieEditor.ToolForm
{
    public partial class AiStyleTransferForm : Form, DataLayer.IView
    {
        private bool m_bServerInit = false;
        /// <summary>
        /// Busy flag for PreviewImage; it is set before the await and cleared in the finally, both
        /// on the UI thread, so overlapping requests from the button, timer or cursor are simply
        /// dropped.
        /// </summary>
        bool m_bInProcess = false;
        private KGSceneCLR m_Scene = null;
        /// <summary>
        /// Tool root folder, empty until Load reads the saved setting or the folder button sets it;
        /// executable and working directory paths are built by plain concatenation with the
        /// leading-slash suffixes below, e.g. root + "/server/transfer_server.exe".
        /// </summary>
        private string m_strAiTransferToolPath = string.Empty;
        readonly string m_strAiServerExe = "/server/transfer_server.exe";
        readonly string m_strAiClientExe = "/client/transfer_client.exe";
        /// <summary>
        /// Relative to EditorLayer.StartupPath; DoScreenShot writes here and PreviewImage passes
        /// the same path to the client as input.
        /// </summary>
        readonly string m_strTempScreenShotPath = "/ScreenShot/Temp/rtv.jpg";
        readonly string m_strTempOutputFile = "output.jpg";
        /// <summary>
        /// Preview output folder under EditorLayer.StartupPath; the constructor also points the
        /// preview watcher at it.
        /// </summary>
        readonly string m_strTempOutputPath = "/ScreenShot/AI/";
        /// <summary>
        /// Captured when recording starts; "AI/" is appended to it directly, without inserting a
        /// separator.
        /// </summary>
        string m_strRecOutPath = string.Empty;
        /// <summary>
        /// Full paths reported by the record watcher, in arrival order; entries are not
        /// de-duplicated, so each Changed event adds one.
        /// </summary>
        Queue<string> m_queueFrame = new Queue<string>();

        /// <summary>
        /// Holds the same nine style texts as the designer's combo items, in the same order.
        /// </summary>
        static List<string> s_listStyle = new List<string>()
        {
            "as" , "dm", "kh", "kp", "miyaziki", "pp", "rc", "sc", "tr"
        };

        TextureView m_TextureView = null;
        /// <summary>
        /// Handle to the running server; RunServer replaces it and FormClosing kills it if it has
        /// not exited.
        /// </summary>
        Process m_processServer = null;

        /// <summary>
        /// Single curve that stores blur per frame; m_nBlurLineID is the ID curveDataEdit assigned
        /// when it was added.
        /// </summary>
        private Line m_blurTimeLine;
        private int m_nBlurLineID = -1;

        public AiStyleTransferForm(KGSceneCLR sceneCLR)
        {
            // InitializeComponent must run first because the three init steps below use
            // designer-created controls.
            InitializeComponent();
            InitTextureView();
            InitCurveData();
            BindEvent();

            m_Scene = sceneCLR;


            // Assigning Path to a folder that does not exist makes FileSystemWatcher throw, so the
            // constructor then fails.
            fileSystemWatcher_PreView.Path = EditorLayer.StartupPath + m_strTempOutputPath;


        }

        private void _RefreshMarkRegion()
        {
        }

        void InitCurveData()
        {
            // Links the manager to the editor, then adds the blur line and hides the editor's
            // keyframe context-menu items, so keyframes are added only through the manager's
            // add-keyframe event handled below.
            curveDataManage.GotoKeyFrameButtonVisible = true;
            curveDataManage.Init(curveDataEdit);
            m_nBlurLineID = curveDataEdit.AddLine(true);
            m_blurTimeLine = curveDataEdit.GetLine(m_nBlurLineID);
            m_blurTimeLine.Name = "blur";
            _RefreshMarkRegion();
            curveDataEdit.UpdateContextMenuVisible("添加关键帧", false);
            curveDataEdit.UpdateContextMenuVisible("删除关键帧", false);
            curveDataEdit.UpdateContextMenuVisible("调整关键帧", false);
        }

        void BindEvent()
        {
            curveDataManage.OnAddKeyFrame += CurveDataManage_OnAddKeyFrame;
            curveDataEdit.AfterTimeShaftCursorMoved += CurveDataEdit_AfterTimeShaftCursorMoved;
        }

        private void CurveDataEdit_AfterTimeShaftCursorMoved(object sender, EventArgs e)
        {
            int nCurFrame = curveDataEdit.TimeShaftCursorFrame;

            // The curve value is truncated into the slider, e.g. 37.8 becomes 37, so the preview
            // uses the keyframed blur.
            double dValue = m_blurTimeLine.GetLogicalY(nCurFrame);
            slider_blur.Value = (int)dValue;

            // Passing this as sender lets UpdateView ignore the echo of its own timeline change.
            MovieEditor.DataLayer.PlotDataManager.Instance.ChangeTimeShaft(this, nCurFrame, true);
            PreviewImage();
        }

        private void CurveDataManage_OnAddKeyFrame(object sender, EventArgs e)
        {
            int nCurFrame = curveDataEdit.TimeShaftCursorFrame;
            int nBlurValue = slider_blur.Value;
            // With no control point at the cursor frame a new one is added; otherwise the existing
            // one is moved to the same frame with the slider value, so this path keeps at most one
            // point per frame.
            var lineController = m_blurTimeLine.GetLineControlerByFrame(nCurFrame);
            if (lineController == null)
            {
                curveDataEdit.AddLineControler(m_blurTimeLine.ID, nCurFrame, nBlurValue);
                return;
            }
            lineController.MoveTo(nCurFrame, nBlurValue);
        }
        void InitTextureView()
        {



            m_TextureView = new TextureView();
            m_TextureView.FormBorderStyle = FormBorderStyle.None;
            // A Form can only be added to another control's Controls when TopLevel is false; Show
            // is still needed because the child form starts hidden.
            m_TextureView.TopLevel = false;
            m_TextureView.Dock = DockStyle.Fill;
            m_TextureView.Click += M_TextureView_Click;
            m_TextureView.DoubleClick += M_TextureView_DoubleClick;
            panel_PreView.Controls.Add(m_TextureView);
            panel_PreView.Click += Panel_PreView_Click;
            panel_PreView.DoubleClick += Panel_PreView_DoubleClick;
            m_TextureView.Show();
        }

        private void M_TextureView_DoubleClick(object sender, EventArgs e)
        {
        }

        private void Panel_PreView_DoubleClick(object sender, EventArgs e)
        {
        }

        private void Panel_PreView_Click(object sender, EventArgs e)
        {
        }

        private void buttonX_RunServer_Click(object sender, EventArgs e)
        {
            RunServer();
        }

        /// <summary>
        /// Marked async but has no await, so it runs to completion on the caller's thread; a server
        /// still running is killed before a new one starts.
        /// </summary>
        private async void RunServer()
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.FileName = m_strAiTransferToolPath + m_strAiServerExe;
            pi.WorkingDirectory = m_strAiTransferToolPath + "/server";

            if (m_processServer != null)
            {
                if (!m_processServer.HasExited)
                {
                    m_processServer.Kill();
                }
                m_processServer = null;
            }
            try
            {
                m_processServer = Process.Start(pi);
            }
            catch (Exception)
            {
                // A start failure such as a missing executable is folded into the null case and
                // reported by the failure toast below.
                m_processServer = null;
            }

            if (m_processServer != null)
            {
                ToastNotification.Show(this, "server run sucessful!");
            }
            else
            {
                ToastNotification.Show(this, "server run failed!  请检查路径是否正确!");
            }
        }

        private void DoScreenShot()
        {
            // With no scene nothing is written, and the client then converts whatever file is
            // already at the temp path.
            if (m_Scene != null)
            {
                string strScreenShotPath = EditorLayer.StartupPath + m_strTempScreenShotPath;
                m_Scene.SetScreenShot(strScreenShotPath, 2);
                m_Scene.DoScreenShotImmediate();
            }
        }

        Process ExecAiStyle(string strStyle, double dBlur, string strInputImage, string strOutputPath, string strOutputFileName = "output.jpg")
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.FileName = m_strAiTransferToolPath + m_strAiClientExe;
            pi.WorkingDirectory = m_strAiTransferToolPath + "/client";
            pi.WindowStyle = ProcessWindowStyle.Hidden;
            // All six values are joined by spaces inside one pair of quotes, e.g. style "pp" with
            // blur 50 gives "\"16 <input> pp 50 <outdir> output.jpg\"", so the client receives
            // them as one quoted argument.
            pi.Arguments =
                  String.Format("\"{0} {1} {2} {3} {4} {5}\"", 16,
                  strInputImage, strStyle, dBlur, strOutputPath, strOutputFileName);

            // Returns the started process, or null; exceptions from starting it propagate to the
            // caller.
            return Process.Start(pi);
        }

        async void PreviewImage()
        {
            if (m_bInProcess || comboBoxEx_Style.SelectedItem == null)
            {
                return;
            }

            // The flag is reset once the conversion finishes, whether or not it succeeds.
            m_bInProcess = true;
            try
            {
                // The screenshot, style and blur are read here, before Task.Run, because these
                // controls must be accessed on the UI thread.
                DoScreenShot();
                string strStyle = comboBoxEx_Style.SelectedItem.ToString();
                double dBlur = slider_blur.Value;

                // Only the wait for the client runs on a pool thread; after the await, execution
                // resumes on the UI thread, where LoadTex is called.
                await Task.Run(() =>
                {
                    var proc = ExecAiStyle(strStyle, dBlur, EditorLayer.StartupPath + m_strTempScreenShotPath, EditorLayer.StartupPath + m_strTempOutputPath, m_strTempOutputFile);
                    if (proc != null)
                    {
                        proc.WaitForExit();
                    }
                });

                m_TextureView.LoadTex(EditorLayer.StartupPath + m_strTempOutputPath + m_strTempOutputFile);
            }
            catch (Exception ex)
            {
                ToastNotification.Show(this, ex.Message);
            }
            finally
            {
                m_bInProcess = false;
            }
        }

        private void buttonX_PreView_Click(object sender, EventArgs e)
        {
            PreviewImage();
        }

        private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {
            switch (e.ChangeType)
            {
                case WatcherChangeTypes.Created:
                    break;
                default:
                    break;
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void checkBoxX_RecUseStyleTransfer_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        #region DataLayer
        public void UpdateView(object pSender, DataLayer.PlotEventArg e)
        {
            // Events this form raised itself, such as the ChangeTimeShaft call on cursor moves,
            // are skipped.
            if (pSender == this)
            {
                return;
            }

            switch (e.EventId)
            {
                case DataLayer.ViewEventId.EditStateChanged:
                    OnStateChanged(e);
                    break;
                case DataLayer.ViewEventId.BeforeLoadScene:
                    OnBeforeLoadScene(e);
                    break;
                case DataLayer.ViewEventId.ValueChanged:
                    OnValueChanged(e);
                    break;
                case DataLayer.ViewEventId.ActionAdded:
                case DataLayer.ViewEventId.ActionRemoved:
                    _RefreshMarkRegion();
                    break;
                case DataLayer.ViewEventId.ActionSelected:
                case DataLayer.ViewEventId.SceneViewAdded:
                case DataLayer.ViewEventId.SceneViewRemoved:
                    break;
            }
        }

        private void OnStateChanged(DataLayer.PlotEventArg e)
        {
            EnumMovieEditorState state = (EnumMovieEditorState)e.Param1;
            // Converting recorded frames only happens when the checkbox is ticked at record start;
            // clearing the queue drops frames from earlier recordings.
            if (state == EnumMovieEditorState.MES_REC && checkBoxX_RecUseStyleTransfer.Checked)
            {
                m_strRecOutPath = (string)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory);
                fileSystemWatcher_Rec.Path = m_strRecOutPath;
                fileSystemWatcher_Rec.EnableRaisingEvents = true;
                m_queueFrame.Clear();
            }
            else if(state == EnumMovieEditorState.MES_STOP || state == EnumMovieEditorState.MES_PAUSE)
            {
                // Watching stops first so files written after stop or pause are not queued while
                // the queue is being drained.
                fileSystemWatcher_Rec.EnableRaisingEvents = false;
                if (checkBoxX_RecUseStyleTransfer.Checked)
                {
                    string strAiTransferOutputPath = m_strRecOutPath + "AI/";
                    if (!Directory.Exists(strAiTransferOutputPath))
                    {
                        Directory.CreateDirectory(strAiTransferOutputPath);
                    }
                    ProcessRecAiTransfer();
                    
                }
            }
        }

        private void OnBeforeLoadScene(DataLayer.PlotEventArg e)
        {
            // Closing also runs FormClosing, which unregisters this view and kills the server.
            this.Close();
        }

        private void OnValueChanged(DataLayer.PlotEventArg e)
        {
            if (e.Param1 is DataLayer.KBaseClass && e.Param2 is DataLayer.ValueChangedParam)
            {
                EnumPropertyType enumValueType = (e.Param2 as DataLayer.ValueChangedParam).propertyType;
                switch (enumValueType)
                {
                    case EnumPropertyType.EPT_PlotTimeDuration:
                    case EnumPropertyType.EPT_CameraCutTransferEnable:

                        _RefreshMarkRegion();
                        break;

                }
                
            }
        }

        private async void ProcessRecAiTransfer()
        {
            string strAiTransferOutputPath = m_strRecOutPath + "AI/";

            progressBarX_Process.Visible = true;
            progressBarX_Process.Enabled = true;

            progressBarX_Process.Minimum = 0;
            // The progress range is the queue length at start, and each converted frame advances
            // it by one.
            progressBarX_Process.Maximum = m_queueFrame.Count;
            progressBarX_Process.Value = 0;
            int nCount = 0;

            while (m_queueFrame.Count!=0)
            {
                string strSequenceFrame = m_queueFrame.Dequeue();
                string strFileName = Path.GetFileName(strSequenceFrame);
                // Style and slider are read each iteration, so changes made during the run affect
                // later frames.
                string strStyle = comboBoxEx_Style.SelectedItem.ToString();
                double dBlur = slider_blur.Value;
                
                if (m_blurTimeLine.LineControlerGroup.Count > 0)
                {
                    // The curve is sampled by the frame's position in the queue, not its recorded
                    // frame number: the third dequeued frame uses GetLogicalY(2).
                    dBlur = m_blurTimeLine.GetLogicalY(nCount);
                }

                await Task.Run(() =>
                {
                    // Each output keeps the source frame's file name inside the AI folder; frames
                    // are converted strictly one after another.
                    var proc = ExecAiStyle(strStyle, dBlur, strSequenceFrame, strAiTransferOutputPath, strFileName);
                    if (proc != null)
                    {
                        proc.WaitForExit();
                    }
                });
                progressBarX_Process.Value = ++nCount;
            }

            progressBarX_Process.Enabled = false;
            progressBarX_Process.Visible = false;
        }
        #endregion

        private void fileSystemWatcher_Rec_Changed(object sender, FileSystemEventArgs e)
        {
            // Only Changed events queue a frame; Created events from the same watcher are ignored.
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                m_queueFrame.Enqueue(e.FullPath);
            }
        }

        private void AiStyleTransferForm_Load(object sender, EventArgs e)
        {
            // Registering first means editor events arrive even when no tool path is set and the
            // server is not started.
            MovieEditor.DataLayer.PlotDataManager.Instance.AddView(this);

            m_strAiTransferToolPath = MovieEditor.Properties.Settings.Default.AIStyleToolPath;
            if (String.IsNullOrEmpty(m_strAiTransferToolPath))
            {
                ToastNotification.Show(this, "未设置AI工具路径，请设置路径使用工具！");
                return;
            }
            else
            {
                this.textBoxX_ToolDir.Text = m_strAiTransferToolPath;
            }
            
            RunServer();
        }

        private void AiStyleTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView(this);
            // Only the server is tracked here; client processes started by ExecAiStyle are not
            // stopped.
            if (m_processServer != null)
            {
                if (!m_processServer.HasExited)
                {
                    m_processServer.Kill();
                }
            }
        }

        private void timer_Preview_Tick(object sender, EventArgs e)
        {
            this.PreviewImage();
        }

        private void checkBoxX_TimerPreview_CheckedChanged(object sender, EventArgs e)
        {
            // The designer sets no Interval, so the Timer default of 100 ms applies; ticks that
            // arrive during a conversion return immediately from PreviewImage.
            timer_TimerPreview.Enabled = checkBoxX_TimerPreview.Checked;
        }

        private void comboBoxEx_Style_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void M_TextureView_Click(object sender, EventArgs e)
        {
            // Opens the last preview output through explorer, with the path quoted so spaces
            // survive.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + EditorLayer.StartupPath + m_strTempOutputPath + m_strTempOutputFile + "\"");
        }

        private void textBoxX_ToolDir_TextChanged(object sender, EventArgs e)
        {
        }

        private void buttonX_ToolDir_Click(object sender, EventArgs e)
        {
            if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Persists the folder and restarts the server before the text box shows the new
                // path.
                this.SetAiStyleTransferToolPath(folderBrowserDialog1.SelectedPath);
                this.textBoxX_ToolDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void SetAiStyleTransferToolPath(string strPath)
        {
            try
            {
                m_strAiTransferToolPath = strPath;
                // Saved to user settings so the next Load reads it; RunServer catches its own
                // start errors, so this catch mainly covers saving the settings.
                MovieEditor.Properties.Settings.Default.AIStyleToolPath = m_strAiTransferToolPath;
                MovieEditor.Properties.Settings.Default.Save();
                RunServer();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the tool's download page through the shell's default handler.
            System.Diagnostics.Process.Start("http://styletool.example/");
        }
    }
}
