/*
 * Drives a selected actor's face from a live capture process, from text or from recorded audio,
 * and turns the result into a face animation action. Playback and conversion both read a folder of
 * frame files named 0.txt, 1.txt and so on, each holding up to 26 tab-separated values. That
 * folder is named by m_strCurDataDir and can be a capture folder, a folder the user picks, or one
 * written from a server reply. The timer plays such a folder by interpolating between frames,
 * while ConvertToAction bakes it into 26 property timelines inside one undo group. Selection
 * events from PlotDataManager set the actor and snapshot its face parameters, which Reset restores
 * and FacialDataOffset adds to the offsets returned for uploaded text or audio recorded with
 * NAudio.
 */
using CurveDataEditControlLib.Utils;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using ResourcePack;
using MovieEditor.History;
using MovieEditor.TimeLine;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.ToolForm
{
    public partial class AiFacialCaptureForm : Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Selects the content of the multipart "type" part: audio sends "audio" and text sends
        /// "str".
        /// </summary>
        enum AI_FACIAL_TYPE
        { 
            AI_FACIAL_AUDIO,
            AI_FACIAL_TEXT,
        }
        /// <summary>
        /// Set only by OnElementsSelected and null while the selection is not an actor, which
        /// blocks playback writes, Reset writes and conversion.
        /// </summary>
        KElement m_Actor;
        /// <summary>
        /// Index of the next frame file to load during playback; 0 means nothing has loaded since
        /// the last Reset.
        /// </summary>
        int m_nCurFrame;
        /// <summary>
        /// Time of the last frame advance; each tick compares it with now to choose between
        /// interpolating and loading the next frame.
        /// </summary>
        float m_fLastUpdateTime;
        /// <summary>
        /// Milliseconds one captured frame lasts in playback; elapsed time divided by it is the
        /// blend fraction, so 16.5 ms elapsed gives 0.5.
        /// </summary>
        const float CaptureFrameLength = 33;
        const float LerpFrameLength = 16;
        /// <summary>
        /// Playback buffers: the previous frame, the current frame, and their blend, which is what
        /// each tick writes to the actor.
        /// </summary>
        List<float> m_listPreFrameData = new List<float>();
        List<float> m_listCurFrameData = new List<float>();
        List<float> m_listLerpFrameData = new List<float>();
        /// <summary>
        /// Working paths sit one level above EditorLayer.SourcesDir under AI\FacialCapture; the
        /// trailing separators matter because m_strRt_filter and m_ReceivedDataDir are joined to
        /// folder names by plain string concatenation.
        /// </summary>
        string m_strExe = Path.Combine(EditorLayer.SourcesDir, @"..\AI\FacialCapture\Client.exe");
        string m_strRt_filter = Path.Combine(EditorLayer.SourcesDir, @"..\AI\FacialCapture\rt_filter_txt\");
        string m_strAudioDir = Path.Combine(EditorLayer.SourcesDir, @"..\AI\FacialCapture\Audio\");
        string m_strTextDir = Path.Combine(EditorLayer.SourcesDir, @"..\AI\FacialCapture\TextConv\");
        string m_ReceivedDataDir = Path.Combine(EditorLayer.SourcesDir, @"..\AI\FacialCapture\ReceivedData\");
        /// <summary>
        /// Comma-joined snapshot of the actor's face parameters at selection time; it goes on the
        /// capture command line and is the base in FacialDataOffset, and while empty it means no
        /// actor has been picked.
        /// </summary>
        string m_OriginalfaceParam = string.Empty;
        Process m_FacialCaptureProcess;
        /// <summary>
        /// The same snapshot as a list; Reset restores it only when it holds exactly 26 values.
        /// </summary>
        List<float> m_vOriginalFaceParam = new List<float>();
        /// <summary>
        /// Frame folder shared by playback, ConvertToAction and the server reply handler; Reset
        /// clears it, so callers assign it after calling Reset.
        /// </summary>
        string m_strCurDataDir = string.Empty;

        //For Audio Capture
        private IWaveIn m_WaveInDevice;
        /// <summary>
        /// A new writer is opened per recording and disposed when recording stops, which finishes
        /// the wav file.
        /// </summary>
        private WaveFileWriter m_WaveFileWriter;

        /// <summary>
        /// Set by FormClosing so the RecordingStopped handler disposes the device instead of
        /// keeping it for the next recording.
        /// </summary>
        private bool m_FormClosing = false;
        /// <summary>
        /// Fills the device list, shows the default folders in the path boxes, and hides tips,
        /// progress and status labels until an operation shows them.
        /// </summary>
        public AiFacialCaptureForm() {
            InitializeComponent();
            InitAudioDevice();
            m_OriginalfaceParam = string.Empty;
            m_vOriginalFaceParam = new List<float>();
            textBoxX_DataPath.Text = m_strRt_filter;
            textBox_AudioPath.Text = m_strAudioDir;
            label_AudioConv_Tip.Visible = false;
            label_TextConv_Tip.Visible = false;
            progressBar_RecordingProgress.Visible = false;
            label_TextConv_State.Visible = false;
            label_AudioConv_State.Visible = false;
        }

        /// <summary>
        /// 初始化声音设备
        /// </summary>
        private void InitAudioDevice() {
            //初始化录音的音频设备 
            var enumerator = Enumerable.Range(-1, WaveIn.DeviceCount + 1).Select(n => WaveIn.GetCapabilities(n)).ToArray();
            // Range(-1, DeviceCount + 1) yields device numbers -1 to DeviceCount-1, so two devices
            // give three entries and combo index i stands for device i-1, which CreateWaveInDevice
            // relies on.
            comboBox_AudioDevices.DataSource = enumerator;
            comboBox_AudioDevices.DisplayMember = "ProductName";  // 决定显示的名字、描述，及返回的值
        }

        #region  运动捕捉/AI生成
        /// <summary>
        /// Stops playback and puts the actor's face back to the snapshot.
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            // Reset empties m_strCurDataDir and stops the timer, so the folder and timer are set
            // after it; the tick handler then starts again from frame 0.
            Reset();
            m_strCurDataDir = textBoxX_DataPath.Text;
            timer1.Enabled = true;
            m_fLastUpdateTime = DateTime.Now.Millisecond;
        }

        //捕捉面部动作，并转换为捏脸数据
        private void button_StartFacialCapture_Click(object sender, EventArgs e)
        {
            try
            {
                // The snapshot exists only after an actor has been selected, so its absence stops
                // the capture before any folder or process is created.
                if (string.IsNullOrEmpty(m_OriginalfaceParam))
                {
                    MessageBox.Show("请选中角色后进行操作!");
                    return;
                }

                // Each capture gets a new folder under the rt_filter folder, named by the current
                // time to the second, so two captures started in the same second share one folder.
                string strDirName = m_strRt_filter + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                if (!Directory.Exists(strDirName))
                    Directory.CreateDirectory(strDirName);

                // Command line: the comma-joined original parameters, then the output folder in
                // quotes so a path with spaces stays one argument.
                string strProcessParam = string.Format("{0} \"{1}\"", m_OriginalfaceParam, strDirName);

                // 启动m_strExe
                if (File.Exists(m_strExe))
                {
                    // The handle is kept so FormClosed can kill a still-running process;
                    // EnableRaisingEvents is needed for Exited to be raised.
                    m_FacialCaptureProcess = new Process();
                    m_FacialCaptureProcess.StartInfo.FileName = m_strExe;
                    m_FacialCaptureProcess.EnableRaisingEvents = true;
                    m_FacialCaptureProcess.StartInfo.Arguments = strProcessParam;
                    m_FacialCaptureProcess.Exited += FacialCaptureProcess_Exited;
                    m_FacialCaptureProcess.Start();
                    m_fLastUpdateTime = DateTime.Now.Millisecond;
                }
                else
                {
                    MessageBox.Show("打开失败，请检查路径:" + m_strExe);
                }

                // These steps run whether or not the executable was found: the path box and
                // m_strCurDataDir point at the new folder, and the timer polls it, retrying frame
                // 0 every tick until 0.txt can be read.
                textBoxX_DataPath.Text = strDirName;
                Reset();
                m_strCurDataDir = strDirName;
                timer1.Enabled = true;
                m_fLastUpdateTime = DateTime.Now.Millisecond;
            }
            catch {}
            // 完成了之后，得到获取的面部数据，后续可以继续转成面部捏脸动作
        }

        // 路径浏览
        private void button_DataPath_Click(object sender, EventArgs e)
        {
            // Only the path box changes; playback and conversion read it when their buttons are
            // pressed.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxX_DataPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void FacialCaptureProcess_Exited(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bakes whatever folder the path box names, which may differ from the last capture folder.
        /// </summary>
        private void button_Convert_Click(object sender, EventArgs e)
        {
            // 由视频捕捉而来
            m_strCurDataDir = textBoxX_DataPath.Text;
            ConvertToAction();
        }

        //定时执行索引
        private void timer1_Tick(object sender, EventArgs e)
        {
            //执行动画文件
            if (m_Actor != null)
            {
                // Milliseconds since the last frame advance; with the 16 ms timer interval set in
                // InitializeComponent, about two ticks fall within one 33 ms frame.
                float deltaTime = Math.Abs(DateTime.Now.Millisecond - m_fLastUpdateTime);
                // Startup: load 0.txt and seed all three buffers with it; if the file is missing
                // or empty the counter stays at 0 and the next tick tries again.
                if (m_nCurFrame == 0)
                {
                    m_listCurFrameData = LoadFrameData(m_nCurFrame);
                    if (m_listCurFrameData.Count != 0)
                    {
                        m_listPreFrameData = new List<float>(m_listCurFrameData.ToArray());
                        m_listLerpFrameData = new List<float>(m_listCurFrameData.ToArray());
                        m_nCurFrame++;
                    }
                }
                else if (deltaTime < CaptureFrameLength)
                {
                    if (m_listCurFrameData.Count != 0)
                    {
                        float fLoopLength = deltaTime / CaptureFrameLength;
                        m_listLerpFrameData = Lerp(m_listPreFrameData, m_listCurFrameData, fLoopLength);
                    }
                }
                else if (deltaTime >= CaptureFrameLength)
                {
                    List<float> listTmpNextFrame = LoadFrameData(m_nCurFrame);
                    // While the next numbered file is absent nothing shifts and the actor holds
                    // its last blended pose, so files that appear later are picked up on a later
                    // tick.
                    if (listTmpNextFrame.Count != 0)
                    {
                        m_listPreFrameData = new List<float>(m_listCurFrameData.ToArray());
                        m_listCurFrameData = new List<float>(listTmpNextFrame.ToArray());
                        m_listLerpFrameData = new List<float>(m_listPreFrameData.ToArray());
                        m_nCurFrame++;
                        m_fLastUpdateTime = DateTime.Now.Millisecond;
                    }
                }
                // SetFrameDataToActor ignores buffers without exactly 26 values, so ticks before
                // the first frame loads leave the actor unchanged.
                SetFrameDataToActor(m_Actor, m_listLerpFrameData);
            }
        }
        #endregion

        #region  文本动画捕捉
        // 文本转动画捕捉，后台使用AI生成器转换为numpy数据，然后再转换为捏脸数据
        private void button_Text_Convert_Click(object sender, EventArgs e)
        {
            //将文本保存为txt文件
            if (!Directory.Exists(m_strTextDir))
                Directory.CreateDirectory(m_strTextDir);

            // The text is saved as UTF-8 under TextConv with a time-stamped name, and that file is
            // what SendFileData uploads.
            string strTxtFileName = System.IO.Path.Combine(m_strTextDir, DateTime.Now.ToString("yyy-MM-dd HH-mm-ss") + ".txt");
            File.WriteAllText(strTxtFileName, textBox_TextContent.Text,Encoding.UTF8);
            label_TextConv_Tip.Visible = true;
            label_TextConv_Tip.Text = "文件保存至：" + strTxtFileName;

            //发送文本给服务端解析
            SendFileData(strTxtFileName, AI_FACIAL_TYPE.AI_FACIAL_TEXT);
            // AfterGetDataFromSever hides this label only after a usable reply; after an error it
            // stays visible.
            label_TextConv_State.Visible = true;
            label_TextConv_State.Text = "转换中...";

        }
        #endregion

        #region 声音动画捕捉
        private void button_Record_Click(object sender, EventArgs e)
        {
            //原文件保存
            if (!Directory.Exists(m_strAudioDir))
                Directory.CreateDirectory(m_strAudioDir);

            // The device is built from the combo selection at the first recording only; later
            // combo changes do not affect an existing device.
            if (m_WaveInDevice == null)
            {
                m_WaveInDevice = CreateWaveInDevice();
            }

            //录制的wav文件保存路径
            string strWaveFileName = "Audio_" + m_WaveInDevice.GetType().Name + "_16000kHz_stereo_" + DateTime.Now.ToString("yyy-MM-dd HH-mm-ss") + ".wav";
            // The writer takes the device's format, so the wav header matches the 16 kHz stereo
            // samples being captured.
            m_WaveFileWriter = new WaveFileWriter(Path.Combine(m_strAudioDir, strWaveFileName), m_WaveInDevice.WaveFormat);
            
            m_WaveInDevice.StartRecording();
            // Stays disabled until the RecordingStopped handler re-enables it, so a second click
            // cannot replace the open writer.
            button_Record.Enabled = false;

            // The recorded file becomes the default input for the audio conversion button.
            textBox_AudioPath.Text = Path.Combine(m_strAudioDir, strWaveFileName);

            label_AudioConv_Tip.Visible = true;
            label_AudioConv_Tip.Text = "文件保存至：" + textBox_AudioPath.Text;
        }

        private IWaveIn CreateWaveInDevice()
        {
            //从设备列表上选择
            int deviceNumber = comboBox_AudioDevices.SelectedIndex - 1;
            WaveInEvent newWaveIn = new WaveInEvent() { DeviceNumber = deviceNumber};
            int sampleRate = 16000; // 16kHz
            int channels = 2; // stereo
            // WaveFormat(rate, channels) is 16-bit PCM, so this format carries 16000 × 2 × 2 =
            // 64000 bytes per second.
            newWaveIn.WaveFormat = new WaveFormat(sampleRate, channels);
            // These events may arrive off the form's thread, which is why both handlers re-post
            // themselves with BeginInvoke.
            newWaveIn.DataAvailable += WaveInEvent_DataAvailable;
            newWaveIn.RecordingStopped += WaveInEvent_StopRecording;

            return newWaveIn;
        }

        private void button_StopRecord_Click(object sender, EventArgs e)
        {
            System.Console.WriteLine("StopRecording");
            // Only requests the stop; the file is closed later in the RecordingStopped handler.
            m_WaveInDevice?.StopRecording();
        }

        private void UnInitAudioDevice()
        {

        }

        private void WaveInEvent_DataAvailable(object sender, WaveInEventArgs waveInEventArgs)
        {
            if (this.InvokeRequired)
            {
                // Re-posts this handler with the same buffer on the form's thread, where the
                // writer and the controls are used.
                this.BeginInvoke(new EventHandler<WaveInEventArgs>(WaveInEvent_DataAvailable), new object[] { sender, waveInEventArgs });
            }
            else
            {  //写入音频数据
                m_WaveFileWriter.Write(waveInEventArgs.Buffer, 0, waveInEventArgs.BytesRecorded);
                progressBar_RecordingProgress.Visible = true;
                // Caps recordings at 30 seconds of audio: at 64000 bytes per second the limit is
                // 1,920,000 bytes written.
                if (m_WaveFileWriter.Position > m_WaveInDevice.WaveFormat.AverageBytesPerSecond * 30)
                {
                    //控制录制时长<30秒
                    m_WaveInDevice.StopRecording();
                }
            }
        }

        private void WaveInEvent_StopRecording(object sender, StoppedEventArgs stoppedEventArgs)
        {
            //wave文件保存，设备关闭
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<StoppedEventArgs>(WaveInEvent_StopRecording), new object[] { sender, stoppedEventArgs });
            }
            else
            {   
                // Disposing finishes the file on disk; clearing the field leaves the next
                // recording to open a fresh writer.
                m_WaveFileWriter?.Dispose();
                m_WaveFileWriter = null;
                progressBar_RecordingProgress.Visible = false;
                if (stoppedEventArgs.Exception != null) MessageBox.Show(String.Format("A problem was encountered during recording {0}", stoppedEventArgs.Exception.Message));

                // The device is released only while the form closes; otherwise it is kept for the
                // next recording.
                if (m_FormClosing)
                    m_WaveInDevice.Dispose();

                button_Record.Enabled = true;
            }

        }


        // 选择音频路径
        private void button_AudioPathBrowser_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDia = new OpenFileDialog())
            {
                // Opens in the folder of the current path, and that path's extension decides
                // whether mp3 or wav is the first filter.
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Path.GetDirectoryName(textBox_AudioPath.Text));
                string strModelType;
                if (Path.GetExtension(textBox_AudioPath.Text) == ".mp3")
                    strModelType = "(*.mp3)|*.mp3|(*.wav)|*.wav";
                else
                    strModelType = "(*.wav)|*.wav|(*.mp3)|*.mp3";
                openDia.Filter = strModelType;
                openDia.InitialDirectory = dir.FullName;
                openDia.FileName = "";
                openDia.ShowDialog();
                // Cancelling leaves FileName empty, which keeps the current path.
                if (openDia.FileName == "") return;
                textBox_AudioPath.Text = openDia.FileName;
            }
        }

        // 音频转动画捕捉，后台使用AI生成器转换为numpy数据，然后再转换为捏脸数据
        private void button_Audio_Convert_Click(object sender, EventArgs e)
        {
            //选择wav文件，发送给服务器进行转换
            string audioFile= textBox_AudioPath.Text;
            // Only existence is checked here; the upload's content type comes from the extension
            // in BuildRequestContent.
            if (!File.Exists(audioFile))
            {
                MessageBox.Show("ERROR: " + audioFile + " 音频文件不存在，请检查路径");
                return;
            }
            label_AudioConv_Tip.Text = "正在转换中...";
            SendFileData(audioFile, AI_FACIAL_TYPE.AI_FACIAL_AUDIO);
            label_AudioConv_State.Visible = true;
            label_AudioConv_State.Text = "转换中...";
        }
        #endregion

        #region 通用模块
        //面部数据动画转换
        private void ConvertToAction()
        {
            // With no folder there is nothing to convert, and returning before BeginGroup opens no
            // undo group.
            if (string.IsNullOrEmpty(m_strCurDataDir))
            {
                return;
            }
            // The group makes the action insertion one undo step; EndGroup comes after the catch,
            // so the group is closed even when loading or insertion throws.
            KHistoryManager.Instance.BeginGroup("转换捏脸动画");
            try
            {
                if (m_Actor != null)
                {
                    // 计算出每个通道的总帧数
                    List<KValue> listValue = new List<KValue>();
                    Dictionary<EnumPropertyType, KTimeLine> mapTimeLine = LoadTimelineData(m_strCurDataDir);
                    // Frame count is the number of .txt files in the folder; it is stored as the
                    // action length ahead of the 26 property timelines.
                    int nMaxFrame = GetFrameNum(m_strCurDataDir);
                    listValue.Add(new KValue(EnumPropertyType.EPT_ActionLength, (object)(float)nMaxFrame));
                    foreach (KeyValuePair<EnumPropertyType, KTimeLine> pairTimeLine in mapTimeLine)
                    {
                        listValue.Add(new KValue(pairTimeLine.Key, pairTimeLine.Value));
                    }
                    // Passing this as the sender lets UpdateView skip the notification that
                    // follows.
                    PlotDataManager.Instance.AddAction(m_Actor.ID, EnumActionType.EAT_FaceLiftAnimation, listValue, Guid.Empty, this, true);
                }
                else
                {
                    MessageBox.Show(this, "请选中角色后进行操作!");
                }
            }
            catch
            {
               
            }
            KHistoryManager.Instance.EndGroup();
        }

        private Dictionary<EnumPropertyType, KTimeLine> LoadTimelineData(string dataDir)
        {
            Dictionary<EnumPropertyType, KTimeLine> mapTimeLine = new Dictionary<EnumPropertyType, KTimeLine>();
            // Properties 485 through 510 inclusive are 26 consecutive enum values, one per value
            // in a frame file, so 485 takes value 0 and 510 takes value 25.
            int nStartFaceProperty = 485;
            int nEndFaceProperty = 510;
            // Frames are expected as 0.txt to N-1.txt, where N is the .txt count; LoadFrameData
            // reads them from m_strCurDataDir, which callers pass in as dataDir.
            int nMaxFrame = GetFrameNum(dataDir);
            for (int nCurProperty = nStartFaceProperty; nCurProperty <= nEndFaceProperty; nCurProperty++)
            {
                KTimeLine ktimeLine = new KTimeLine();
                mapTimeLine.Add((EnumPropertyType)nCurProperty, ktimeLine);

                // Each timeline gets a dense per-frame value array plus one linear key per frame
                // carrying the same value.
                double[] arrayTimeLineFrameData = new double[nMaxFrame];
                ktimeLine.TimeLines[0].FrameData = arrayTimeLineFrameData;
            }
            // 加载每一帧的数据
            for (int nCurFrame = 0; nCurFrame < nMaxFrame; nCurFrame++)
            {
                List<float> listFrameData = LoadFrameData(nCurFrame);
                for (int nCurProperty = nStartFaceProperty; nCurProperty <= nEndFaceProperty; nCurProperty++)
                {
                    int nIndex = nCurProperty - nStartFaceProperty;
                    KTimeLine ktimeLine = mapTimeLine[(EnumPropertyType)nCurProperty];
                    KFrameKey frameKey = new KFrameKey();
                    frameKey.Frame = nCurFrame;
                    frameKey.Y = listFrameData[nIndex];
                    frameKey.lineType = LineType.Linear;
                    ktimeLine.TimeLines[0].AddFrameKey(frameKey);
                    ktimeLine.TimeLines[0].FrameData[nCurFrame] = listFrameData[nIndex];
                }
            }
            return mapTimeLine;
        }

        /// <summary>
        /// Stops playback, clears buffers and folder, and writes 26 face values to the actor: the
        /// snapshot when it has exactly 26 entries, otherwise zeros.
        /// </summary>
        private void Reset()
        {
            m_nCurFrame = 0;
            m_strCurDataDir = string.Empty;
            m_listPreFrameData.Clear();
            m_listCurFrameData.Clear();
            m_listLerpFrameData.Clear();
            timer1.Enabled = false;

            if (m_Actor != null)
            {
                List<float> listTemp = new List<float>();
                for (int i = 0; i < 26; i++)
                {
                    float nValue = m_vOriginalFaceParam.Count == 26 ? m_vOriginalFaceParam[i] : 0.0f;
                    listTemp.Add(nValue);
                }

                CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0, listTemp.ToArray());
            }
        }

        private int GetFrameNum(string dataDir)
        {
            DirectoryInfo directory = new DirectoryInfo(dataDir);
            // Only top-level .txt files are counted.
            FileInfo[] txtFiles = directory.GetFiles("*.txt", SearchOption.TopDirectoryOnly);
            return txtFiles.Length;
        }

        private void SetFrameDataToActor(KElement element, List<float>listData) 
        {
            // Exactly 26 values are needed, matching the actor's face parameter array.
            if (listData.Count != 26) return;

            CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0, listData.ToArray());
  
        }

        /// <summary>
        /// Reads "&lt;n&gt;.txt" from m_strCurDataDir, splits on tabs and parses at most 26 values,
        /// so a file with 30 values yields 26; a missing file gives an empty list, and a parse
        /// error keeps the values read so far.
        /// </summary>
        private List<float> LoadFrameData(int nCurFrame)
        {
            List<float> listTagFrameData = new List<float>();
            // 加载每01F的载入数据
            try
            {
                string strCurFrameData = string.Format("{0}.txt", nCurFrame);
                strCurFrameData = Path.Combine(m_strCurDataDir, strCurFrameData);
                if (File.Exists(strCurFrameData))
                {
                    foreach (string strValue in File.ReadAllText(strCurFrameData).Split('\t'))
                    {
                        if (listTagFrameData.Count >= 26)
                            break;

                        if (listTagFrameData.Count != 26)
                            listTagFrameData.Add(float.Parse(strValue));
                        else
                            listTagFrameData.Add(0.0f);
                    }
                }
            }
            catch
            {

            }
            return listTagFrameData;
        }
        /// <summary>
        /// Per-index linear blend a + (b - a) × radio, so 0 returns a and 1 returns b; the length
        /// follows a, and b must be at least as long.
        /// </summary>
        private List<float> Lerp(List<float> a, List<float> b, float radio)
        {
            List<float> listData = new List<float>();
            for (int i = 0; i < a.Count; ++i)
            {
                float fValue = (b[i] - a[i]) * radio + a[i];
                listData.Add(fValue);
            }
            return listData;
        }
        #endregion

        private void AiFacialCaptureForm_Load(object sender, EventArgs e)
        {
            // Registering as a view is what delivers selection events; until one arrives no actor
            // is set.
            PlotDataManager.Instance.AddView(this);
        }
        void IView.UpdateView(object pSender, PlotEventArg e)
        {
            // Skips notifications this form raised itself, such as the action added by
            // ConvertToAction.
            if (pSender == this)
                return;

            if (e.EventId == ViewEventId.ElementsSelected)
            {
                OnElementsSelected(e);
            }
        }
        void OnElementsSelected(PlotEventArg e)
        {
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam pSelectedParam = e.Param1 as ElementsSelectedParam;
                if (pSelectedParam.listSelectElements.Count > 0)
                {
                    // Only the first selected element is used.
                    uint actorId = pSelectedParam.listSelectElements[0];
                    var pElement = PlotDataManager.Instance.GetElement(actorId);
                    // A non-actor selection clears the target and the title but keeps the last
                    // snapshot fields.
                    if (pElement.MovieObject.Type != EnumObjectType.MOT_ACTOR)
                    {
                        m_Actor = null;
                        this.Text = string.Empty;
                        return;
                    }
                    m_Actor = pElement;

                    // 初始化面捕参数，保存最原始的面部动作
                    if (m_Actor != null)
                    {
                        // 读取
                        float[] vFaceParam = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
                        m_vOriginalFaceParam.Clear();
                        m_vOriginalFaceParam = vFaceParam.ToList<float>();
                        // Comma-joined for the capture command line and for FacialDataOffset's
                        // split.
                        m_OriginalfaceParam = String.Join(",", vFaceParam);
                    }
                    this.Text = "当前选择角色" + m_Actor.MovieObject.Text;
                }
            }
        }

        private void AiFacialCaptureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Kills a capture process still running when the form closes, then unregisters the
            // view.
            if (m_FacialCaptureProcess != null)
            {
                if (!m_FacialCaptureProcess.HasExited)
                {
                    m_FacialCaptureProcess.Kill();
                    m_FacialCaptureProcess.Dispose();
                    m_FacialCaptureProcess.Close();
                }
                m_FacialCaptureProcess = null;
            }
            PlotDataManager.Instance.RemoveView(this);
        }

        private void AiFacialCaptureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shut down the devices
            m_FormClosing = true;
            m_WaveInDevice?.StopRecording();
            UnInitAudioDevice();
        }
        #region AI生成面捕动作
        /// <summary>
        ///  发送数据到服务器，服务器会根据Audio或者Text进行转换
        /// </summary>
        private void SendFileData(string fileName, AI_FACIAL_TYPE AIType)
        {
            try
            {
                //build request url
                WebClient client = new WebClient();//http client
                // The server address comes from application settings; the upload runs
                // asynchronously and AfterGetDataFromSever handles the reply.
                Uri uri = new Uri(Properties.Settings.Default.AiFacialServerUrl);
                string method = "POST";
                string boundary = "----" + "MovieEditorajhsuab".ToString();
                client.Encoding = Encoding.UTF8;
                // The boundary in this header must match the one BuildRequestContent writes into
                // the body.
                client.Headers.Add("Content-Type", string.Format("multipart/form-data;boundary={0}", boundary)); //设置请求头
                byte[] requestContent = null;
                BuildRequestContent(fileName,boundary, AIType, out requestContent);
                client.UploadDataCompleted += AfterGetDataFromSever;
                client.UploadDataAsync(uri, method, requestContent);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error Send Text/Audio Data to Server!" + ex.Message);
            }
        }

        /// <summary>
        /// 构建发送数据
        /// </summary>
        private void BuildRequestContent(string fileName, string boundary, AI_FACIAL_TYPE AIType, out byte[] requestContent)
        {
            // The body has two parts: "file" carries the file bytes with a content type from the
            // extension (wav, mp3 or plain text), then "type", also sent as a file named type.txt,
            // carries "audio" or "str"; the closing boundary ends the body.
            byte[] SEPARATER_BYTES = Encoding.UTF8.GetBytes("--" + boundary + "\r\n");
            byte[] ENDING_BYTES = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            byte[] Separater = Encoding.UTF8.GetBytes("\r\n");
            string file_format = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            using (MemoryStream ms = new MemoryStream())
            {
                //处理file
                ms.Write(SEPARATER_BYTES, 0, SEPARATER_BYTES.Length);
                string strExtension = Path.GetExtension(fileName);
                string strFormat = string.Empty;
                if (strExtension == ".wav")
                    strFormat = string.Format(file_format, "file", Path.GetFileName(fileName), "audio/wav");
                else if (strExtension == ".mp3")
                    strFormat = string.Format(file_format, "file", Path.GetFileName(fileName), "audio/mp3");
                else if (strExtension == ".txt")
                    strFormat = string.Format(file_format, "file", Path.GetFileName(fileName), "text/plain");

                byte[] file_format_bytes = Encoding.UTF8.GetBytes(strFormat);
                ms.Write(file_format_bytes, 0, file_format_bytes.Length);
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    byte[] fileDataBytes = new byte[fs.Length];
                    fs.Read(fileDataBytes, 0, (int)fs.Length);
                    ms.Write(fileDataBytes, 0, fileDataBytes.Length);
                    fs.Close();
                }
                ms.Write(Separater, 0, Separater.Length);

                //处理type
                ms.Write(SEPARATER_BYTES, 0, SEPARATER_BYTES.Length);
                string strType = string.Empty;
                if (AIType == AI_FACIAL_TYPE.AI_FACIAL_AUDIO)
                    strType = "audio";
                else if (AIType == AI_FACIAL_TYPE.AI_FACIAL_TEXT)
                    strType = "str";

                // The type value follows the part header directly; ENDING_BYTES begins with CRLF,
                // which ends this part.
                string path_format = string.Format(file_format, "type", "type.txt", "text/plain") + strType;
                byte[] path_format_data = Encoding.UTF8.GetBytes(path_format);
                ms.Write(path_format_data, 0, path_format_data.Length);
                ms.Write(ENDING_BYTES, 0, ENDING_BYTES.Length);
                // Rewound before the whole stream is copied into the output array.
                ms.Position = 0;
                requestContent = new byte[ms.Length];
                ms.Read(requestContent, 0, requestContent.Length);
                ms.Close();
            }
        }

        // 获取到数据，进行文本捏脸动画转换
        private void AfterGetDataFromSever(object sender, UploadDataCompletedEventArgs e)
        {
            //操作状态，收到生成完成的消息，并保存都该目录下

            if (e.Cancelled || e.Error != null)
            {
                MessageBox.Show("Error Get Text/Audio Data From Server!");
                return;
            }

            // 通知捏脸动画
            string strResult = Encoding.UTF8.GetString(e.Result);
            
            // On an empty reply nothing is written and the status labels stay visible.
            if (String.IsNullOrEmpty(strResult)) return;

            // Reply layout: frames, then ";!!;", then the audio text; frames are separated by ";"
            // and each holds comma-separated offsets.
            string[] strArray = strResult.Split(new string[] { ";!!;" }, StringSplitOptions.RemoveEmptyEntries);
            string[] strArrayAnimationData = strArray[0]?.Split(';');
            string strReceviedAudio = strArray[1];

            // Results go to a new time-stamped folder under ReceivedData, which also becomes
            // m_strCurDataDir for ConvertToAction and later playback.
            m_strCurDataDir = m_ReceivedDataDir + DateTime.Now.ToString("yyy-MM-dd HH-mm-ss");
            if (!Directory.Exists(m_strCurDataDir))
                Directory.CreateDirectory(m_strCurDataDir);

            for (int i = 0; i < strArrayAnimationData.Length; i++)
            {
                // 保存每一帧的数据,然后将数据偏移一下，获得真正的捏脸参数;然后将偏移量相加，并更新现有值
                string strDataFileName = m_strCurDataDir+ "//" + i.ToString() + ".txt";
                // Frame i is saved as i.txt with tab-separated absolute values, the naming and
                // format LoadFrameData reads.
                FileHelper.StringToFile(FacialDataOffset(strArrayAnimationData[i]), strDataFileName);
            }

            // 保存音频文件
            using (FileStream fs = new FileStream(m_strCurDataDir + "//ReceivedAudio.wav", FileMode.CreateNew))
            {
                // The audio text is written as its UTF-8 bytes into ReceivedAudio.wav; GetFrameNum
                // does not count it because it is not a .txt file.
                byte[] fileDataBytes = Encoding.UTF8.GetBytes(strReceviedAudio);
                fs.Write(fileDataBytes, 0, fileDataBytes.Length);
                fs.Close();
            }

            // This needs a selected actor; without one ConvertToAction shows a message and the
            // frame files stay on disk.
            ConvertToAction();
            label_TextConv_State.Visible = false;
            label_AudioConv_State.Visible = false;
        }

        private string FacialDataOffset(string receivedData)
        {
            // Positions without received values stay 0, so the result always has 26 tab-joined
            // entries.
            float[] floatArray = new float[26];
            try
            {
                //翻译处理：
                string[] valueCollectionReceived = receivedData?.Split(',');

                string[] valueCollectionOringianl = m_OriginalfaceParam?.Split(',');

                // Walks at most 26 received values, each paired with the snapshot value at the
                // same index.
                for (int i = 0; i < receivedData.Split(',').Length; i++)
                {
                    if (i >= 26)
                        break;

                    // Each output is the original value plus the received offset. For example,
                    // original 10.5 with offset -3 gives 7.5.
                    floatArray[i] = Convert.ToSingle(valueCollectionOringianl[i]) + Convert.ToSingle(valueCollectionReceived[i]);
                }
            }
            catch (Exception ex)
            {
                // On a parse or index error, entries filled before the failure are kept and the
                // rest stay 0.
                MessageBox.Show("Error Offset received data,"+ex.Message);
            }
            return String.Join("\t", floatArray);
        }

        #endregion

    }
}
