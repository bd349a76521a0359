/*
 * Lets the user set and run image-sequence recording in the editor, then turn the frames into AVI,
 * GIF or MP4 files with outside programs. Init loads the size, fps, image type and output formats
 * from EditorConfig and the editor properties, then registers the panel as a view. When the user
 * presses the record button, the panel builds the output directory and filename from the format
 * strings, checks the 180 aspect ratio, and pushes the record parameters before recording starts.
 * State-change events from PlotDataManager arrive through UpdateView. When recording ends, those
 * events launch the AVIMaker or ffmpeg jobs that were chosen before the recording started.
 * Text-box, checkbox and version edits are written straight back into EditorConfig, and the format
 * boxes also show a preview tooltip.
 */
using MovieEditor.Controller;
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class MovieRecPanel : DevComponents.DotNetBar.Office2007Form, IView
    {
        private SceneForm m_Parent;
        /// <summary>
        /// Shared by every panel instance. The first panel opened in the process pushes the
        /// configured size into the editor properties; later panels read the size back from the
        /// editor.
        /// </summary>
        private static bool s_bGetDefaultWindowSize;
        /// <summary>
        /// Set when a recording starts with the GIF box ticked, and cleared by AutoMakeAVIandGIF
        /// once the GIF job is launched, so each recording makes at most one GIF.
        /// </summary>
        private bool _isMakeGIF;
        /// <summary>
        /// Same life cycle as _isMakeGIF, but for the AVI or MP4 job.
        /// </summary>
        private bool _isMakeAVI;
        /// <summary>
        /// Folder last chosen in the browse dialog, kept without a trailing backslash so the dialog
        /// can reopen there.
        /// </summary>
        private string m_strLastSelectedPath = string.Empty;
        /// <summary>
        /// Set in Init to the startup path plus Movies. It is used for the {movies_dir} token and
        /// as the base for relative output directories.
        /// </summary>
        private string m_strMoviesPath = string.Empty;
        /// <summary>
        /// Maps each image extension to its index in comboBox_ImageType. Init fills it only once
        /// per instance, so the Add calls never see a duplicate key.
        /// </summary>
        private Dictionary<string, int> m_ImageTypeDictionary = new Dictionary<string, int>();

        /// <summary>
        /// InitializeComponent must run before Init, because Init writes into the controls it
        /// creates.
        /// </summary>
        public MovieRecPanel(SceneForm _Parent) 
        {
            m_Parent = _Parent;
            InitializeComponent();
            Init();
        }

        // 初始化
        private void Init()
        {
            // Any exception in the steps below shows one message box and skips the remaining
            // steps, including the AddView registration at the end.
            try
            {

                if (EditorConfig.Instance.IsPublish)
                {
                    groupBoxSound.Enabled = false;
                }
                else
                {
                    groupBoxSound.Enabled = true;
                }

                if (!s_bGetDefaultWindowSize)
                {
                    // Each value is sent to the editor before it is shown, so the editor and the
                    // text box start out with the same size.
                    int nValue = EditorConfig.Instance.MovieRecWindowHeight;
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Height, nValue);
                    textBox_Height.Text = nValue.ToString();

                    nValue = EditorConfig.Instance.MovieRecWindowWidth;
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Width, nValue);
                    textBox_Width.Text = nValue.ToString();

                    s_bGetDefaultWindowSize = true;

                }
                else
                {

                    // The editor property keeps whatever size the last panel applied through
                    // ModifyRecordParam, so reopening the panel shows that size.
                    int nValue = Convert.ToInt32(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Height));
                    textBox_Height.Text = nValue.ToString();

                    nValue = Convert.ToInt32(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Width));
                    textBox_Width.Text = nValue.ToString();
                }

                float fFps = Convert.ToSingle(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_FPS));
                // The f0 format rounds to a whole number, e.g. 29.97 shows as 30;
                // ModifyRecordParam later parses the box text back as a float.
                textBox_Inv.Text = fFps.ToString("f0");

                // 图像类型 	       	 
                int nImageIndex = 0;
                comboBox_ImageType.Items.Clear();
                nImageIndex = comboBox_ImageType.Items.Add("jpg");
                m_ImageTypeDictionary.Add("jpg", nImageIndex);
                nImageIndex = comboBox_ImageType.Items.Add("bmp");
                m_ImageTypeDictionary.Add("bmp", nImageIndex);
                nImageIndex = comboBox_ImageType.Items.Add("png");
                m_ImageTypeDictionary.Add("png", nImageIndex);
                nImageIndex = comboBox_ImageType.Items.Add("dds");
                m_ImageTypeDictionary.Add("dds", nImageIndex);
                nImageIndex = comboBox_ImageType.Items.Add("tga");
                m_ImageTypeDictionary.Add("tga", nImageIndex);

                // The editor stores the image type as an integer code, and this switch is the
                // reverse of the switch in ModifyRecordParam. A code that is not one of the five
                // cases matches no dictionary key, so the lookup below throws and the catch shows
                // the message.
                int nPropertyValue = Convert.ToInt32(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_ImageType));
                string strImageTypeKey = "";
                switch(nPropertyValue)
                {
                    case 2:
                        strImageTypeKey = "jpg";
                        break;
                    case 1:
                        strImageTypeKey = "bmp";
                        break;
                    case 4:
                        strImageTypeKey = "png";
                        break;
                    case 6:
                        strImageTypeKey = "dds";
                        break;
                    case 3:
                        strImageTypeKey = "tga";
                        break;
                    default:
                        break;
                }
  
                comboBox_ImageType.SelectedIndex = m_ImageTypeDictionary[strImageTypeKey];

                //序列帧拍摄类型  	 		 	
                int nTypeIndex = Convert.ToInt32(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_MovieRecType));
                // Setting SelectedIndex raises comboBox_MovieRecType_SelectedIndexChanged. For the
                // panorama and 180 types that handler overwrites the size boxes filled above with
                // its presets.
                comboBox_MovieRecType.SelectedIndex = nTypeIndex;
                // This must come before the format boxes are filled, because their TextChanged
                // handlers call CalculateOutputName and need this path to resolve {movies_dir}.
                m_strMoviesPath = EditorLayer.m_StartupPath + "\\Movies";

                // 输出路径	 		
                checkBoxX_VersionAutoIncrement.Checked = EditorConfig.Instance.EnableDirVersion;
                // Each of these assignments raises its change handler, which writes the same value
                // back into EditorConfig.
                numericUpDown_CurrentVersion.Value = EditorConfig.Instance.DirCurrentVersion;
                textBoxX_OutputDirFormat.Text = EditorConfig.Instance.OutputDirFormat;
                textBoxX_OutputFilenameFormat.Text = EditorConfig.Instance.OutputFilenameFormat;

                // 指定输出
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory, 1);

                // 创建带标记的输出目录
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("默认movies目录：{movies_dir}"));
                // contextMenuStrip_SelectFormat_ItemClicked splits each item's text on the
                // full-width colon and inserts the part after it. Any new item needs that
                // separator followed by the token.
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("场景名：{scene_name}"));
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("项目名：{project_name}"));
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("摄像机名：{camera_name}"));
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("版本号：{version}"));
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("帧数：{frame_number}"));
                contextMenuStrip_SelectFormat.Items.Add(new ToolStripMenuItem("时间：{time}"));

                // If the panel opens while playback is running, recording cannot be started until
                // OnStateChanged sees the state change.
                if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_PLAY)
                {
                    button_Play.Enabled = false;
                }
                else
                {
                    button_Play.Enabled = true;
                }

                int nDisableRenderOptimization = Convert.ToInt32(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_DisableRenderOptimization));
                checkBoxX_DisableOptimization.Checked = (nDisableRenderOptimization != 0);
                toolTip_DisableOptimization.SetToolTip(checkBoxX_DisableOptimization, "勾选后输出序列帧时，将自动禁用物件、草、阴影等lod功能，所有物件将会完全加载完毕之后再输出，但是会增加渲染等待时长。");
                
                // UpdateView receives events only after this call. MovieRecPanel_FormClosing
                // removes the registration.
                PlotDataManager.Instance.AddView(this);

            }
            catch (Exception ex)
            {
                MessageBox.Show("MovieRecPanel::Init :" + ex.Message);
            }
        }

        /// <summary>
        /// Events sent by this panel are ignored, and only EditStateChanged is handled; every other
        /// event id does nothing.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this)
            {
                return;
            }
            try
            {

                if (e.EventId == ViewEventId.EditStateChanged)
                {
                    OnStateChanged(e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::UpdateView :" + ex.Message);
            }
        }

        // 状态
        private void OnStateChanged(PlotEventArg e)
        {
            // Param1 carries the new state. PLAY disables the whole form, REC turns the record
            // button into a stop button, and any other state re-enables the controls and launches
            // the queued conversions.
            EnumMovieEditorState nState = (EnumMovieEditorState)e.Param1;
            if (nState == EnumMovieEditorState.MES_PLAY)
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
                if (nState == EnumMovieEditorState.MES_REC)
                {
                    button_Play.Text = "结束";
                }
                else
                {

                    button_Play.Text = "输出序列帧";

                    // This runs on every change to a state other than PLAY or REC, but it does
                    // nothing unless a recording set one of the flags.
                    AutoMakeAVIandGIF();

                }

                ChangeCtrState(nState == EnumMovieEditorState.MES_REC);

            }
        }

        // 修改录制是否可用状态
        private void ChangeCtrState(bool bDisable)
        {
            // Only the capture settings are locked during recording; the record button stays
            // enabled so it can stop the recording.
            textBox_Height.Enabled = !bDisable;
            textBox_Width.Enabled = !bDisable;
            textBox_Inv.Enabled = !bDisable;
            comboBox_ImageType.Enabled = !bDisable;
            button_Modify.Enabled = !bDisable;
            button_View.Enabled = !bDisable;

        }

        // 修改录制参数
        private bool ModifyRecordParam()
        {
            try
            {
                int nHeight = int.Parse(textBox_Height.Text);
                int nWidth = int.Parse(textBox_Width.Text);
                // A parse failure on any box goes to the message box and returns false, so the
                // record button does not start a recording. The record parameters are set before
                // the pre-render boxes are read, so a bad pre-render value still leaves the new
                // size, fps and type applied, but sends no pre-render commands.
                float fInv = float.Parse(textBox_Inv.Text);
                // SelectedItem is null when nothing is selected; the switch then leaves nImageType
                // at 0.
                string strImageType = comboBox_ImageType.SelectedItem as string;

                int nImageType = 0;
                // These are the same integer codes that Init maps back to combo entries, e.g. png
                // sends 4.
                switch (strImageType)
                {
                    case "jpg":
                        nImageType = 2;
                        break;
                    case "bmp":
                        nImageType = 1;
                        break;
                    case "png":
                        nImageType = 4;
                        break;
                    case "dds":
                        nImageType = 6;
                        break;
                    case "tga":
                        nImageType = 3;
                        break;
                }


                // The movie record type is passed as the raw combo index, so the order of the
                // combo items must match the editor's type numbering.
                var param = new PlayController.RecordParam()
                {
                    nWidth = nWidth,
                    nHeight = nHeight,
                    fFps = fInv,
                    nImageType = nImageType,
                    nMovieRecType = comboBox_MovieRecType.SelectedIndex
                };
                PlayController.SetRecordParam(param);

                // 更新预渲染配置
                int preRenderStartFrame = int.Parse(textBoxX_PreRenderStartFrame.Text);
                int preRenderEveryFrame = int.Parse(textBoxX_PreRenderEveryFrame.Text);
                int preRenderCubeCaptureDelayFrame = int.Parse(textBoxX_CubeCaptureDelayFrame.Text);
                // The pre-render settings are sent as text commands to the engine, one command per
                // value.
                EngineLayer.atlEditor.ExecMovieEditorCommand(String.Format("rec_pre_render_start_frame {0}", preRenderStartFrame));
                EngineLayer.atlEditor.ExecMovieEditorCommand(String.Format("rec_pre_render_every_frame {0}", preRenderEveryFrame));
                EngineLayer.atlEditor.ExecMovieEditorCommand(String.Format("rec_pre_render_cubecapture_delay_frame {0}", preRenderCubeCaptureDelayFrame));
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("MovieRecPanel::ModifyRecordParam()" + ex.Message);
                return false;
            }
            return true;
        }

        private void button_Modity_Click(object sender, EventArgs e)
        {
            // The bool result is not checked here; a parse failure shows its message box inside
            // ModifyRecordParam.
            ModifyRecordParam();
        }

        private void button_View_Click(object sender, EventArgs e)
        {
            // The folder is opened by CommandHelper, not by this panel.
            CommandHelper.OpenRecDir();
        }

        private void MovieRecPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An active recording is stopped with this panel as the sender, and UpdateView returns
            // early for events from this panel.
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_REC)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_STOP, true);
            }

            PlotDataManager.Instance.RemoveView(this);
        }

        // 开始播放
        private void button_Play_Click(object sender, EventArgs e)
        {
            // Turns a resolved directory format into a new folder on disk and returns its path
            // with a trailing backslash.
            string CreateOutputDir(string outputDir)
            {
                // One trailing backslash is removed so the copy suffix below goes on the folder
                // name, not after the separator.
                if (outputDir.EndsWith("\\"))
                {
                    outputDir = outputDir.Substring(0, outputDir.Length - 1);
                }

                // 相对路径则补全到movies目录下
                if (outputDir[1] != ':')
                {
                    // A path whose second character is not a drive colon is treated as relative,
                    // e.g. Demo becomes the Movies path plus \Demo. A string shorter than two
                    // characters throws here, and the caller shows the path error.
                    outputDir = m_strMoviesPath + "\\" + outputDir;
                }

                // 添加标记以保证输出目录的唯一性
                string uniqueOutputDir = outputDir;
                if (System.IO.Directory.Exists(outputDir))
                {
                    // An existing folder is never reused. If Demo exists, the code tries the copy
                    // suffix with 01, then 02, and so on, until it finds a name that does not
                    // exist.
                    int index = 1;
                    uniqueOutputDir = outputDir + "_副本" + index.ToString("D2");
                    while (System.IO.Directory.Exists(uniqueOutputDir))
                    {
                        ++index;
                        uniqueOutputDir = outputDir + "_副本" + index.ToString("D2");
                    }
                }

                System.IO.Directory.CreateDirectory(uniqueOutputDir);

                // The editor receives the directory with a separator at the end; AutoMakeAVIandGIF
                // later trims it off to name the video file.
                uniqueOutputDir += "\\";

                return uniqueOutputDir;
            }

            try
            {
                {
                    // The stored format is read from EditorConfig rather than the text box; the
                    // TextChanged handler keeps the two equal.
                    string outputDir = CalculateOutputName(EditorConfig.Instance.OutputDirFormat);
                    outputDir = CreateOutputDir(outputDir);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory, outputDir);
                }

                {
                    // The filename keeps {frame_number} as literal text, because
                    // CalculateOutputName leaves that token unchanged.
                    string outputFile = CalculateOutputName(EditorConfig.Instance.OutputFilenameFormat);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputFilename, outputFile);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("输出路径错误 :" + ex.Message);
                return;
            }

            // For the 180 type, the check uses integer division, e.g. 6840 / 900 = 7 passes, while
            // 3999 / 1000 = 3 is rejected. A size that does not parse, or a height of 0, shows the
            // same error as ModifyRecordParam and does not start a recording.
            if (comboBox_MovieRecType.SelectedIndex == (int)EditorDefine.MOVIE_REC_TYPE.MRT_180)
            {
                try
                {
                    int nHeight = int.Parse(textBox_Height.Text);
                    int nWidth = int.Parse(textBox_Width.Text);

                    if (nWidth / nHeight < 4)
                    {
                        MessageBox.Show("宽高比小于4!");
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("MovieRecPanel::ModifyRecordParam()" + ex.Message);
                    return;
                }
            }

            // While a recording is running, the button stops it and does not apply parameters or
            // queue new conversions.
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_REC)
            {
                PlayController.Stop();
                return;
            }

            if (!ModifyRecordParam())
                return;

            // Recording starts only after ModifyRecordParam has applied every setting without an
            // error.
            PlayController.BeginRecord();

            // The checkboxes are read at start, not at the end, so changing them during a
            // recording has no effect on that recording's conversions.
            if (checkBoxAVI.Checked)
            {
                _isMakeAVI = true;
            }

            if (checkBoxGif.Checked)
            {
                _isMakeGIF = true;
            }

            if (checkBoxX_VersionAutoIncrement.Checked)
            {
                // The version goes up after recording starts, so this recording used the old
                // number and the next one gets the new number; ValueChanged stores it in
                // EditorConfig.
                ++numericUpDown_CurrentVersion.Value;
            }
        }

        /// <summary>
        /// Replaces each brace token with its value. The lazy pattern matches each shortest {…}
        /// pair on its own, e.g. {project_name}_{version} with plot file Demo.plot and version 3
        /// gives Demo_03.
        /// </summary>
        string CalculateOutputName(string outputFilenameFormat)
        {
            // 提取{xxx}里的内容
            Regex rx = new Regex(@"{(.*?)}");
            return rx.Replace(outputFilenameFormat, match =>
            {
                // 捕获的{}中间的直接量
                string capturedVariable = match.Groups[1].Value;
                switch (capturedVariable)
                {
                    case "movies_dir":
                        return m_strMoviesPath;
                    case "scene_name":
                        return EditorLayer.MainFrm.sceneList.MapName;
                    case "project_name":
                        // The plot file's name without folder or extension is used. An empty name
                        // still gets returned, and the toast also appears during tooltip previews.
                        string project_name = System.IO.Path.GetFileNameWithoutExtension(PlotDataManager.Instance.PlotFile);
                        if (project_name == string.Empty)
                        {
                            DevComponents.DotNetBar.ToastNotification.Show(this, "输出格式有误：当前项目名为空", DevComponents.DotNetBar.eToastPosition.MiddleCenter);  
                        }
                        return project_name;
                    case "camera_name":
                        string camera_name = "";
                        // A camera id of 0 or below means no element is looked up, so the name
                        // stays empty and the toast warns.
                        int camera_id = (int)CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_ActiveCameraID);
                        if (camera_id > 0)
                        {
                            camera_name = PlotDataManager.Instance.GetElement((uint)camera_id).MovieObject.Text;
                        }
                        if (camera_name == string.Empty)
                        {
                            DevComponents.DotNetBar.ToastNotification.Show(this, "输出格式有误：当前摄像机名为空", DevComponents.DotNetBar.eToastPosition.MiddleCenter);
                        }
                        return camera_name;
                    case "version":
                        // 版本号输出两位，如01
                        return ((int)numericUpDown_CurrentVersion.Value).ToString("D2");
                    case "frame_number":
                        // keep unchanged
                        return "{frame_number}";
                    case "time":
                        // The time is read at each call, so the directory and filename computed in
                        // one click can differ if the second changes between them.
                        return System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                    default:
                        // An unknown token such as {foo} becomes notfound in the path instead of
                        // raising an error.
                        return "notfound";
                }
            });
        }

        //  选择录制路径
        private void button_browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = m_strLastSelectedPath;

                if (dialog.ShowDialog() == DialogResult.OK)
                {

                    // The chosen folder goes into the directory format as a plain absolute path,
                    // replacing any tokens the box held.
                    string strDstPath = dialog.SelectedPath + "\\";

                    textBoxX_OutputDirFormat.Text = strDstPath;
                    m_strLastSelectedPath = dialog.SelectedPath;
                }

            }
        }

        private void buttonAVI_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.UseShellExecute = false;
            // Launched with no arguments, so AVIMaker opens without a job; MakeAviCommand and
            // MakeGifCommand launch the same program with arguments.
            startinfo.FileName = Application.StartupPath + "\\AVIMaker.exe";
            startinfo.Verb = "runas"; // 以管理员身份运行AVIMaker
            if (System.IO.File.Exists(startinfo.FileName))
            {
                System.Diagnostics.Process.Start(startinfo);
            }
            else
            {
                MessageBox.Show(startinfo.FileName + " 不存在!!");
                return;
            }
        }

        /// <summary>
        /// Builds the ffmpeg arguments from the first line of a text template in the ffmpeg folder;
        /// the template is chosen by b3P. In that line, {0} is the frame folder, {1} the sound
        /// file, and {2} the save path, which has no extension.
        /// </summary>
        void MakeMP4WithFFMPEGCommand(string sources, string soundFile, string saveFile, bool b3P)
        {
            string path1 = EditorLayer.StartupPath + "\\ffmpeg\\ConvertTo3.txt";
            string path2 = EditorLayer.StartupPath + "\\ffmpeg\\ConvertTo1.txt";
            string txtPath = b3P ? path1 : path2;
            string content = string.Empty;
            // A missing template file throws here. The exception is not caught in this method and
            // reaches the catch in UpdateView.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(txtPath, System.Text.Encoding.Default))
            {
                content = sr.ReadLine();
            }
            // ReadLine returns null only for an empty file, so this message covers an empty
            // template, not a missing one.
            if (content == null)
            {
                MessageBox.Show("ffmpeg\\ConvertTo*.bat 不存在，无法生成视频。");
                return;
            }

            // The template line must not contain other braces, or string.Format throws.
            string result = string.Format(content.ToString(), sources, soundFile, saveFile);
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.UseShellExecute = false;
            startinfo.FileName = EditorLayer.StartupPath + "\\ffmpeg\\ffmpeg.exe";
            startinfo.Arguments = result;
            startinfo.Verb = "runas"; // 以管理员身份运行ffmpeg
            if (System.IO.File.Exists(startinfo.FileName))
            {
                System.Diagnostics.Process.Start(startinfo);
            }
            else
            {
                MessageBox.Show(startinfo.FileName + " 不存在!!");
                return;
            }
        }

        /// <summary>
        /// Wraps a path in double quotes so the receiving process reads it as a single argument. A
        /// trailing backslash is doubled so it does not escape the closing quote: C:\out\ becomes
        /// "C:\out\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + value + (value.EndsWith("\\") ? "\\" : "") + "\"";
        }

        /// <summary>
        /// sources is the frame directory, and texFormat is a wildcard filter such as *.png that
        /// picks the frame files.
        /// </summary>
        void MakeAviCommand(string sources, string saveFile, string texFormat, double frameRate, bool isCompress)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.UseShellExecute = false;
            startinfo.FileName = Application.StartupPath + "\\AVIMaker.exe";
            // Arguments are joined by single spaces, with the two paths quoted so that a path
            // containing spaces stays one argument. The bool is written as True or False.
            startinfo.Arguments = string.Format("{0} {1} {2} {3} {4} {5}", "-avi", QuoteArgument(sources), QuoteArgument(saveFile), texFormat, frameRate, isCompress);
            startinfo.Verb = "runas"; // 以管理员身份运行AVIMAKER
            if (System.IO.File.Exists(startinfo.FileName))
            {
                System.Diagnostics.Process.Start(startinfo);
            }
            else
            {
                MessageBox.Show(startinfo.FileName + " 不存在!!");
                return;
            }
        }

        /// <summary>
        /// Same launch as MakeAviCommand with the -gif mode and no compression flag.
        /// </summary>
        void MakeGifCommand(string sources, string saveFile, string texFormat, double frameRate)
        {
            System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo();
            startinfo.UseShellExecute = false;
            startinfo.FileName = Application.StartupPath + "\\AVIMaker.exe";
            startinfo.Arguments = string.Format("{0} {1} {2} {3} {4}", "-gif", QuoteArgument(sources), QuoteArgument(saveFile), texFormat, frameRate);
            startinfo.Verb = "runas"; // 以管理员身份运行AVIMaker
            if (System.IO.File.Exists(startinfo.FileName))
            {
                System.Diagnostics.Process.Start(startinfo);
            }
            else
            {
                MessageBox.Show(startinfo.FileName + " 不存在!!");
                return;
            }
        }

        private void AutoMakeAVIandGIF()
        {
            // This returns at once unless a recording was started with AVI or GIF ticked.
            if (!_isMakeAVI && !_isMakeGIF)
                return;

            string outputDir = (string)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory);
            // For an output directory D:\Movies\Demo\, saveFile becomes D:/Movies/Demo. The videos
            // are therefore written beside the frame folder as Demo.avi or Demo.gif.
            string saveFile = outputDir.Replace("\\", "/");
            saveFile = saveFile.TrimEnd('/');
            // A fps box that does not parse throws here, and the catch in UpdateView shows the
            // message.
            double fps = double.Parse(textBox_Inv.Text);
            string texFormat = comboBox_ImageType.SelectedItem as string;
            string filterStr = string.Format("*.{0}", texFormat);
            bool isCompress = checkBoxCompress.Checked;

            string recSndFile = textBoxX_SoundPath.Text;
            // A chosen sound file makes this branch run even without the AVI box ticked, as long
            // as GIF was ticked. The sound file then produces an ffmpeg video instead of an AVI.
            if (_isMakeAVI || recSndFile.Length > 0)
            {
                // The flag is cleared before launching, so a later state change does not start the
                // job again.
                _isMakeAVI = false;
                string aviFile = saveFile + ".avi";
                if (recSndFile.Length == 0)
                {
                    MakeAviCommand(outputDir, aviFile, filterStr, fps, isCompress);
                }
                else
                {
                    MakeMP4WithFFMPEGCommand(outputDir, recSndFile, saveFile, checkBox_3P.Checked);
                }
            }
            if (_isMakeGIF)
            {
                _isMakeGIF = false;
                string gifFile = saveFile + ".gif";
                MakeGifCommand(outputDir, gifFile, filterStr, fps);
            }
        }

        private void button_SelectSound_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = false;
                // The filter lists ogg, mp3 and wav, with an all-files fallback; the chosen path
                // is not checked further.
                dlg.Filter = "Ogg(*.ogg)|*.ogg|MP3(*.mp3)|*.mp3|WAV(*.wav)|*.wav|All files (*.*)|*.*";

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                textBoxX_SoundPath.Text = dlg.FileName;

            }
        }

        private void button_ClearSound_Click(object sender, EventArgs e)
        {
            // With the path empty, AutoMakeAVIandGIF goes back to AVIMaker for the video.
            textBoxX_SoundPath.Clear();
        }

        private void checkBoxX_HightPrecisonCloth_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void CheckBoxX_DisableOptimization_CheckedChanged(object sender, EventArgs e)
        {
            // The editor property stores 1 or 0 rather than a bool.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_DisableRenderOptimization, checkBoxX_DisableOptimization.Checked ? 1 : 0);
        }

        private void comboBox_MovieRecType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when Init restores the saved type, not only when the user changes it.
            int movieRecType = comboBox_MovieRecType.SelectedIndex;

            switch (movieRecType)
            {
                case (int)EditorDefine.MOVIE_REC_TYPE.MRT_GPANORAMA:
                    {
                        // 必须使用DataBinding而不能直接赋值框正方型，否则会变成左小右大二个分辨率，搞了半天没搞懂为什么。
                        if (textBox_Height.DataBindings["Text"] == null)
                        {
                            // This binds Height's Text to Width's Text, so typing a width also
                            // sets the height and the capture stays square. The null check stops a
                            // second binding being added when the type is selected again.
                            textBox_Height.DataBindings.Add("Text", textBox_Width, "Text");
                        }
                        textBox_Height.Text = textBox_Width.Text = "1024";
                        textBoxX_CubeCaptureDelayFrame.Enabled = true;
                        textBoxX_CubeCaptureDelayFrame.Text = "1";
                    }
                    break;
                case (int)EditorDefine.MOVIE_REC_TYPE.MRT_180:
                    {
                        // Clearing the binding lets height and width differ again. The 180 preset
                        // 6840 by 900 gives 6840 / 900 = 7, which passes the aspect check in
                        // button_Play_Click.
                        textBox_Height.DataBindings.Clear();
                        textBox_Width.Text = "6840";
                        textBox_Height.Text = "900";
                        textBoxX_CubeCaptureDelayFrame.Enabled = true;
                        textBoxX_CubeCaptureDelayFrame.Text = "1";
                    }
                    break;
                default:
                    {
                        textBox_Height.DataBindings.Clear();
                        // Other types keep whatever sizes the boxes held and only lock the
                        // cube-capture delay box.
                        textBoxX_CubeCaptureDelayFrame.Enabled = false;
                    }
                    break;
            }

        }

        private void checkBoxX_UseDirVersion_CheckedChanged(object sender, EventArgs e)
        {
            EditorConfig.Instance.EnableDirVersion = (sender as DevComponents.DotNetBar.Controls.CheckBoxX).Checked;
        }

        private void textBoxX_OutputDirFormat_TextChanged(object sender, EventArgs e)
        {
            EditorConfig.Instance.OutputDirFormat = (sender as DevComponents.DotNetBar.Controls.TextBoxX).Text;
            // The same ToolTip component is reused here to show a live preview of the resolved
            // directory on the format box.
            toolTip_DisableOptimization.SetToolTip(textBoxX_OutputDirFormat, "输出目录预览：" + CalculateOutputName(EditorConfig.Instance.OutputDirFormat));
        }

        private void textBoxX_OutputFilenameFormat_TextChanged(object sender, EventArgs e)
        {
            EditorConfig.Instance.OutputFilenameFormat = (sender as DevComponents.DotNetBar.Controls.TextBoxX).Text;
            // Frame numbers are shown as six zeros in the preview, e.g. Demo_{frame_number}
            // previews as Demo_000000.
            toolTip_DisableOptimization.SetToolTip(textBoxX_OutputFilenameFormat, "输出文件预览：" + CalculateOutputName(EditorConfig.Instance.OutputFilenameFormat).Replace("{frame_number}", "000000"));
        }

        private void numericUpDown_CurrentVersion_ValueChanged(object sender, EventArgs e)
        {
            EditorConfig.Instance.DirCurrentVersion = (int)numericUpDown_CurrentVersion.Value;
        }

        private void button_SaveFormatConfig_Click(object sender, EventArgs e)
        {
            EditorConfig.Instance.SaveOutputFormatConfig();
        }

        private void button_ResetFormat_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which writes these defaults into EditorConfig;
            // they are saved only through button_SaveFormatConfig.
            textBoxX_OutputDirFormat.Text = "{movies_dir}\\{project_name}\\";
            textBoxX_OutputFilenameFormat.Text = "{project_name}_{frame_number}";
        }

        private void button_SelectFormat_Click(object sender, EventArgs e)
        {
            // Tag records which button opened the shared menu, so ItemClicked knows which box
            // receives the token.
            contextMenuStrip_SelectFormat.Tag = sender as Button;
            contextMenuStrip_SelectFormat.Show(button_SelectFormat, new System.Drawing.Point(0, button_SelectFormat.Height));
        }

        private void button_InsertOutputFilenameFormat_Click(object sender, EventArgs e)
        {
            contextMenuStrip_SelectFormat.Tag = sender as Button;
            contextMenuStrip_SelectFormat.Show(button_InsertOutputFilenameFormat, new System.Drawing.Point(0, button_InsertOutputFilenameFormat.Height));
        }

        private void contextMenuStrip_SelectFormat_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The part after the full-width colon is the token, e.g. the scene-name item inserts
            // {scene_name}.
            string textToInsert = e.ClickedItem.Text.Split('：')[1];
            Button button = (Button)contextMenuStrip_SelectFormat.Tag;
            if (button == button_SelectFormat)
            {
                // The token goes in at the start of the selection; any selected text is kept, not
                // replaced.
                int caret = textBoxX_OutputDirFormat.SelectionStart;
                textBoxX_OutputDirFormat.Text = textBoxX_OutputDirFormat.Text.Insert(caret, textToInsert);
            }
            else if (button == button_InsertOutputFilenameFormat)
            {
                int caret = textBoxX_OutputFilenameFormat.SelectionStart;
                textBoxX_OutputFilenameFormat.Text = textBoxX_OutputFilenameFormat.Text.Insert(caret, textToInsert);
            }
        }
    }
}
