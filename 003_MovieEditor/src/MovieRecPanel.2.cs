/*
 * Settings panel for recording the editor's playback to an image sequence. It loads the recording
 * properties into its controls through CommandHelper, writes them back when the user starts a
 * recording, and registers with PlotDataManager so it hears about editor state changes. The play
 * button toggles between starting and stopping a recording. State events lock the parameter
 * controls while recording and disable the whole panel during plain playback. When recording ends,
 * any AVI or GIF requested at start is built by launching AVIMaker.exe from the application folder
 * with quoted arguments. Init must run after InitializeComponent, and the view it registers is
 * removed again on FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using MovieEditor.DataLayer;

namespace MovieEditor
{       
	public partial class MovieRecPanel : DevComponents.DotNetBar.Office2007Form,MovieEditor.DataLayer.IView
	{
        private SceneForm m_Parent;
        private int m_nMainWindowWidth;
        private int m_nMainWindowHeight;
        private bool m_bMainWindowMax;        
        /// <summary>
        /// Maps each image-type name shown in comboBox_ImageType to its item index, so Init can
        /// select the stored type by name; the filter dictionary below does the same for
        /// comboBox_FliterType. Both are filled once in Init, and Dictionary.Add would throw on a
        /// repeated name.
        /// </summary>
        Dictionary<string, int> m_ImageTypeDictionary = new Dictionary<string, int>();
        Dictionary<string, int> m_FliterTypeDictionary = new Dictionary<string, int>();
        /// <summary>
        /// Set when a recording starts with the GIF or AVI box checked. AutoMakeAVIandGIF reads and
        /// clears both flags once the editor leaves recording, so each request launches one
        /// conversion.
        /// </summary>
        private bool _isMakeGIF = false;
        private bool _isMakeAVI = false;
        /// <summary>
        /// Set by button_Rec_Click when a box fails to parse, so the record button does not start
        /// a recording.
        /// </summary>
        private bool m_bRecParamFailed = false;

		/// <summary>
		/// InitializeComponent has to run before Init, because Init writes into the controls it
		/// creates.
		/// </summary>
		public MovieRecPanel(SceneForm _Parent)
		{
            m_Parent = _Parent;
			InitializeComponent();
            Init();

		}

        private void Init()
        {
            try
            {
                
                // Each control is filled from its stored editor property. The unboxing casts
                // expect int for sizes and flags and float for the rate; a value of another type
                // throws InvalidCastException into the catch below.
                int nHeight = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Height);
                this.textBox_Height.Text = nHeight.ToString();

                int nWidth = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Width);
                this.textBox_Width.Text = nWidth.ToString();

                float fInv = (float)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_FPS);
                // f0 shows the rate rounded with no decimals, so a stored 29.97 appears as 30.
                // That rounded text is what button_Rec_Click later parses and saves back.
                this.textBox_Inv.Text = fInv.ToString("f0");

                int nIndex = 0;
                comboBox_ImageType.Items.Clear();
                // Items.Add returns the new item's index, which is recorded against the name. The
                // order here (jpg, bmp, png, dds, tga) therefore gives indices 0 to 4.
                nIndex = comboBox_ImageType.Items.Add("jpg");
                m_ImageTypeDictionary.Add("jpg", nIndex);
                nIndex = comboBox_ImageType.Items.Add("bmp");
                m_ImageTypeDictionary.Add("bmp", nIndex);
                nIndex = comboBox_ImageType.Items.Add("png");
                m_ImageTypeDictionary.Add("png", nIndex);
				nIndex = comboBox_ImageType.Items.Add ("dds");
				m_ImageTypeDictionary.Add ("dds", nIndex);
                nIndex = comboBox_ImageType.Items.Add("tga");
                m_ImageTypeDictionary.Add("tga", nIndex);
				

                int nImageType = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_ImageType);

                string szImageType = "";
                // Translates the stored enum value to its combo name. A value matching no case
                // leaves the empty string, which is not a dictionary key. The lookup below then
                // throws KeyNotFoundException, and the catch reports it, skipping the rest of Init
                // including AddView.
                switch (nImageType)
                {
                    case (int)EnumImageType.EIDF_JPEG:
                        szImageType = "jpg";
                        break;
                    case (int)EnumImageType.EIDF_BMP:
                        szImageType = "bmp";
                        break;
                    case (int)EnumImageType.EIDF_TGA:
                        szImageType = "tga";
                        break;
                    case (int)EnumImageType.EIDF_PNG:
                        szImageType = "png";
                        break;
					case (int)EnumImageType.EIDF_DDS:
						szImageType = "dds";
						break;


                    default:
                        break;
                }

                comboBox_ImageType.SelectedIndex = m_ImageTypeDictionary[szImageType];


                int nFliterType = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_FliterType);
                string szFliterType = "";
                comboBox_FliterType.Items.Clear();
                nIndex = comboBox_FliterType.Items.Add("point");
                m_FliterTypeDictionary.Add("point", nIndex);
                nIndex = comboBox_FliterType.Items.Add("linear");
                m_FliterTypeDictionary.Add("linear", nIndex);

                switch (nFliterType)
                {
                    case (int)EnumFliterType.EFDF_POINT:
                        szFliterType = "point";
                        break;

                    case (int)EnumFliterType.EFDF_LINEAR:
                        szFliterType = "linear";
                        break;                        
                }

                comboBox_FliterType.SelectedIndex = m_FliterTypeDictionary[szFliterType];


                // Stored flags are ints: zero means unchecked and any other value means checked.
                int nAutoSize = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_AutoSize);
                if (nAutoSize == 0)
                {
                    this.checkBox_AutoSize.Checked = false;
                }
                else
                {
                    this.checkBox_AutoSize.Checked = true;
                }

                int nStaticSolution = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_StaticResolution);
                if (nStaticSolution == 0)
                {
                    this.checkBoxX_StaticResolution.Checked = false;
                }
                else
                {
                    this.checkBoxX_StaticResolution.Checked = true;
                }


                EnumMovieEditorState EditorState = PlotDataManager.Instance.EditorState;

                // The play button is set from the state at the moment the panel opens; later state
                // changes arrive through UpdateView instead.
                if (EditorState == EnumMovieEditorState.MES_PLAY)
                {
                    button_Play.Enabled = false;
                }
                else
                {
                    button_Play.Enabled = true;
                }

                int nUseCustomOutoutDir = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory);
                if (nUseCustomOutoutDir == 0)
                {
                    this.checkBoxX_UseCustomOuputDir.Checked = false;
                }
                else
                {
                    this.checkBoxX_UseCustomOuputDir.Checked = true;
                }

                // Called directly to apply the loaded checkbox state to the browse button and path
                // box. It also writes the flag back to the editor property and reloads the stored
                // output directory.
                checkBoxX_UseCustomOuputDir_CheckedChanged(null,null);

                this.textBoxX_OutputPath.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory) as string;

                // Registers for PlotDataManager events; MovieRecPanel_FormClosing removes the
                // registration.
                PlotDataManager.Instance.AddView(this);
            }
            catch (Exception ex)
            {
                string szMessage = "MovieRecPanel::Init :" + ex.Message;
                MessageBox.Show(szMessage);
            }
            
        }

		public void UpdateView(object pSender, MovieEditor.DataLayer.PlotEventArg e)
		{
			// Events this panel raised itself are skipped. button_Play_Click passes null as the
			// sender, so its own state changes still come back here.
			if ( pSender == this )
			{
				return;
			}

            try
            {
                MovieEditor.DataLayer.ViewEventId EventId = e.EventId;
                // Only edit-state changes are handled; other event ids are ignored.
                switch (EventId)
                {
                    case ViewEventId.EditStateChanged:
                        {
                            OnStateChanged(e);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string szMessage = "SceneForm::UpdateView :" + ex.Message;
                MessageBox.Show(szMessage);
            }
        }

        private void OnStateChanged(MovieEditor.DataLayer.PlotEventArg e)
        {
            // Param1 carries the new state. Playback disables the whole form and returns before
            // any button text or control lock changes.
            EnumMovieEditorState EditorState = (EnumMovieEditorState)e.Param1;
            if (EditorState == EnumMovieEditorState.MES_PLAY)
            {
                this.Enabled = false;
                return;
            }

            this.Enabled = true;  

            // During recording the play button becomes the stop control. Any other state restores
            // its label, reloads the stored output directory and runs the pending AVI/GIF
            // conversion, so conversion happens on the first non-recording, non-playback state
            // after a recording started with those boxes checked.
            if (EditorState == EnumMovieEditorState.MES_REC)
            {
                button_Play.Text = "结束";                    
            }
            else
            {
                button_Play.Text = "输出序列帧";

                textBoxX_OutputPath.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory) as string;
                AutoMakeAVIandGIF();
            }                               

            // Parameter controls are locked only while recording. The output-path controls are
            // left to the custom-directory checkbox.
            ChangeCtrState(EditorState==EnumMovieEditorState.MES_REC);
        }


        private void ChangeCtrState(bool bDisable)
        {
            textBox_Height.Enabled = !bDisable;
            textBox_Width.Enabled = !bDisable;
            textBox_Inv.Enabled = !bDisable;

            comboBox_FliterType.Enabled = !bDisable;
            comboBox_ImageType.Enabled = !bDisable;
            checkBox_AutoSize.Enabled = !bDisable;

            button_Modify.Enabled = !bDisable;
            button_View.Enabled = !bDisable;
        }
		
        /// <summary>
        /// Also wired to button_Modify, so that button saves the settings without recording. All
        /// values are parsed before any property is written, so a bad entry such as a width of
        /// "abc" writes nothing and only sets m_bRecParamFailed.
        /// </summary>
        private void button_Rec_Click(object sender, EventArgs e)
        {
            m_bRecParamFailed = false;
            try
            {
                int nHeight = int.Parse(this.textBox_Height.Text);
                int nWidth = int.Parse(this.textBox_Width.Text);
                float fInv = float.Parse(this.textBox_Inv.Text);
                string szImageType = comboBox_ImageType.SelectedItem as string;

                // An unmatched or null selection leaves 0 for the image type here and for the
                // filter type below.
                int nImageType = 0;
                switch (szImageType)
                {
                    case "jpg":
                        nImageType = (int)EnumImageType.EIDF_JPEG;
                        break;
                    case "bmp":
                        nImageType = (int)EnumImageType.EIDF_BMP;
                        break;
                    case "tga":
                        nImageType = (int)EnumImageType.EIDF_TGA;
                        break;
                    case "png":
                        nImageType = (int)EnumImageType.EIDF_PNG;
                        break;
					case "dds":
						nImageType = (int)EnumImageType.EIDF_DDS;
						break;
                    default:
                        break;
                }

                string szFliterType = comboBox_FliterType.SelectedItem as string;

                int nFliterType = 0;
                switch (szFliterType)
                {
                    case "point":
                        nFliterType = (int)EnumFliterType.EFDF_POINT;
                        break;

                    case "linear":
                        nFliterType = (int)EnumFliterType.EFDF_LINEAR;
                        break;
                    default:
                        break;
                }


                int nAutoSize= this.checkBox_AutoSize.Checked?1:0;
                int nStaticSolution = this.checkBoxX_StaticResolution.Checked ? 1 : 0;


                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Height, nHeight);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Width, nWidth);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_FPS, fInv);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_ImageType, nImageType);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_FliterType, nFliterType);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_AutoSize, nAutoSize);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_StaticResolution, nStaticSolution);

            }
            catch (Exception ex)
            {
                string szMessage = "MovieRecPanel::button_Rec_Click :" + ex.Message;
                MessageBox.Show(szMessage);
                m_bRecParamFailed = true;
            }
        }

        private void button_View_Click(object sender, EventArgs e)
        {
            CommandHelper.OpenRecDir();
        }

        private void MovieRecPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing mid-recording stops it first, passing this panel as sender so UpdateView
            // here ignores the resulting event.
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_REC)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(this, EnumMovieEditorState.MES_STOP, true);
            }
            PlotDataManager.Instance.RemoveView(this);
        }

        /// <summary>
        /// Toggles recording. The output directory is settled first: with a custom directory it is
        /// created if missing and stored, otherwise the text box is refreshed from the stored
        /// value. Any failure here shows the message and neither starts nor stops recording.
        /// </summary>
        private void button_Play_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkBoxX_UseCustomOuputDir.Checked)
                {
                    bool bExist = System.IO.Directory.Exists(textBoxX_OutputPath.Text);
                    if (!bExist)
                    {
                        System.IO.Directory.CreateDirectory(textBoxX_OutputPath.Text);
                    }
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory, textBoxX_OutputPath.Text);
                }
                else
                {
                    this.textBoxX_OutputPath.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory) as string;
                }
            }
            catch (Exception ex)
            {
                string szMessage = "输出路径错误 :" + ex.Message;
                MessageBox.Show(szMessage);
                return;
            }

            EnumMovieEditorState EditorState = PlotDataManager.Instance.EditorState;

            if (EditorState == EnumMovieEditorState.MES_REC)
            {
                // Stopping passes a null sender so this panel also receives the state event, which
                // restores the label and runs pending conversions.
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP,true);
            }
            else
            {
                // Settings are saved before the state changes to REC, so recording starts with
                // what is on screen. If parsing fails, button_Rec_Click shows its own message and
                // recording does not start.
                button_Rec_Click(sender, e);       
                if (m_bRecParamFailed)
                    return;
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_REC,true);
                // The conversion flags are set only after the state has become REC;
                // AutoMakeAVIandGIF clears them when it runs.
                if (checkBoxAVI.Checked)
                {
                    _isMakeAVI = true;
                }
                if (checkBoxGif.Checked)
                {
                    _isMakeGIF = true;
                }
            }
        }

        private void checkBoxX_StaticResolution_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The chosen path only fills the text box; button_Play_Click is what stores it as the
        /// output directory. Cancelling leaves the text unchanged.
        /// </summary>
        private void button_browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog BrowseFolderDialog = new FolderBrowserDialog();
            if (BrowseFolderDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            textBoxX_OutputPath.Text = BrowseFolderDialog.SelectedPath;
        }

        /// <summary>
        /// The flag is saved straight away as 1 or 0. The text box is then overwritten with the
        /// stored directory, replacing any browsed path not yet saved by button_Play_Click.
        /// </summary>
        private void checkBoxX_UseCustomOuputDir_CheckedChanged(object sender, EventArgs e)
        {
            bool bUseCustomOuputDir = checkBoxX_UseCustomOuputDir.CheckState == CheckState.Checked;
            int UseCustomOuputDir = bUseCustomOuputDir ? 1 : 0;
            
            button_browse.Enabled = bUseCustomOuputDir;
            textBoxX_OutputPath.Enabled = bUseCustomOuputDir;

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_UseCustomOutputDirectory, UseCustomOuputDir);
            this.textBoxX_OutputPath.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirectory) as string;
        }

        /// <summary>
        /// Launches AVIMaker.exe from the application folder with no arguments. When the file is
        /// absent, a message names the full path instead.
        /// </summary>
        private void buttonAVI_Click(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = false;
            info.FileName = Application.StartupPath + @"\" + "AVIMaker.exe";
            info.Verb = "runas";

            if (System.IO.File.Exists(info.FileName))
                Process.Start(info);
            else
            {
                string szMessage = info.FileName + " 不存在!!";
                MessageBox.Show(szMessage);
            }
        }

        /// <summary>
        /// Wraps a value in double quotes for a command line. Embedded quotes become \" and
        /// trailing backslashes are doubled so the closing quote is not escaped. For C:\out\ the
        /// trailing count is 1, giving "C:\out\\"; null gives an empty quoted pair.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
                return "\"\"";
            string escaped = value.Replace("\"", "\\\"");
            int nTrailing = escaped.Length - escaped.TrimEnd('\\').Length;
            return "\"" + escaped + new string('\\', nTrailing) + "\"";
        }

        private void MakeAviCommand(string sources, string saveFile, string texFormat, double frameRate, bool isCompress)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = false;
            info.FileName = Application.StartupPath + @"\" + "AVIMaker.exe";
            // Arguments are -avi, the three quoted strings, then the rate and the flag unquoted.
            // string.Format renders the bool as True or False and the double in the current
            // culture.
            info.Arguments = string.Format("{0} {1} {2} {3} {4} {5}", "-avi", QuoteArgument(sources), QuoteArgument(saveFile), QuoteArgument(texFormat), frameRate, isCompress);
            info.Verb = "runas";

            if (System.IO.File.Exists(info.FileName))
                Process.Start(info);
            else
            {
                string szMessage = info.FileName + " 不存在!!";
                MessageBox.Show(szMessage);
            }
        }

        private void MakeGifCommand(string sources, string saveFile, string texFormat, double frameRate)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = false;
            info.FileName = Application.StartupPath + @"\" + "AVIMaker.exe";
            // Same launch as MakeAviCommand, using -gif and no compression flag.
            info.Arguments = string.Format("{0} {1} {2} {3} {4}", "-gif", QuoteArgument(sources), QuoteArgument(saveFile), QuoteArgument(texFormat), frameRate);
            info.Verb = "runas";

            if (System.IO.File.Exists(info.FileName))
                Process.Start(info);
            else
            {
                string szMessage = info.FileName + " 不存在!!";
                MessageBox.Show(szMessage);
            }
        }

        private void AutoMakeAVIandGIF()
        {
            if (!_isMakeAVI && !_isMakeGIF)
                return;
            // The save file is the source folder's path with a new extension. D:\rec\shot1\
            // becomes D:/rec/shot1 after the slash swap and trim, so the outputs are
            // D:/rec/shot1.avi and D:/rec/shot1.gif beside the folder.
            string sourceDir = textBoxX_OutputPath.Text;
            string saveDir = sourceDir.Replace("\\", "/");
            saveDir = saveDir.TrimEnd(new char[] { '/' });
            // Parsed outside any local try, so a non-numeric rate throws up to UpdateView's catch
            // before either flag is cleared.
            double frameRate = double.Parse(textBox_Inv.Text);

            string imageType = comboBox_ImageType.SelectedItem as string;
            // The file pattern is built from the combo name; png gives *.png.
            string imageTex = string.Format("*.{0}", imageType);
            bool isCompress = checkBoxCompress.Checked;

            if (_isMakeAVI)
            {
                // Each flag is cleared before its launch, so a later state change does not launch
                // the same conversion again.
                _isMakeAVI = false;
                string savedAVI = saveDir + ".avi";
                MakeAviCommand(sourceDir, savedAVI, imageTex, frameRate, isCompress);
            }

            if (_isMakeGIF)
            {
                _isMakeGIF = false;
                string savedGIF = saveDir + ".gif";
                MakeGifCommand(sourceDir, savedGIF, imageTex, frameRate);
            }

        }
	}
}
