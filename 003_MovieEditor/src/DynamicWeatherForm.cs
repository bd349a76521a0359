/*
 * Edits weather settings for an engine environment through WinForms data binding. The constructor
 * builds the controls, creates a KEnvWeatherDataSource around the given KG_EnvironmentCLR in
 * InitDataBinding, and binds every slider, number box, checkbox, text box and list to its
 * properties. Each slider and number box pair shares one property, with sliders holding hundredths
 * as integers. Button handlers open pickers and browsers that write their choices straight into
 * the data source. External refresh events and the EditorWeatherParam setter reach the controls
 * through ReFreshView. m_DataSource is created only in InitDataBinding, so members that use it
 * depend on the constructor having finished.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.DataSource.Environment;
using MovieEditor.Environment;
using MovieEngineCLR;
using ResourcePack;

namespace MovieEditor
{
    public partial class DynamicWeatherForm : System.Windows.Forms.Form, IEnvironmentView
    {
        /// <summary>
        /// Engine environment handed to the data source when InitDataBinding creates it.
        /// </summary>
        private MovieEngineCLR.KG_EnvironmentCLR m_environment;
        /// <summary>
        /// Single source of truth that every bound control reads and writes.
        /// </summary>
        private KEnvWeatherDataSource m_DataSource;
        /// <summary>
        /// Editor-side copy of the weather values, rebuilt on each read of EditorWeatherParam and
        /// patched field by field in LoadParamFromJson.
        /// </summary>
        private EDITOR_WEATHER_PARAM m_editorWeatherParam;

        public EDITOR_WEATHER_PARAM EditorWeatherParam
        {
            get
            {
                // The getter does not return a cached value: it converts the data source's current
                // WeatherDesc on every read, so control edits are always included.
                m_editorWeatherParam = KEnvTypeUtil.WeatherParam2Editor(m_DataSource.WeatherDesc);
                return m_editorWeatherParam;
            }
            set
            {
                m_editorWeatherParam = value;
                // The setter converts the editor struct to the engine description, stores it in
                // the data source, then refreshes so the bound controls show the new values.
                EnvWeatherDescCLR pWeatherParam = KEnvTypeUtil.Editor2WeatherParam(m_editorWeatherParam);
                m_DataSource.WeatherDesc = pWeatherParam;
                ReFreshView();
            }
        }

        public string SaveParamToJson()
        {
            return "";
        }

        public void LoadParamFromJson(string json)
        {
            // A null string leaves both the editor copy and the data source unchanged.
            if (json == null)
            {
                return;
            }

            WEATHER_PARAM pWeatherParam = JsonConvert.DeserializeObject<WEATHER_PARAM>(json);
            // Only the fields assigned below come from the JSON. Snow cover and water drop are
            // forced to 0, and any other field keeps whatever m_editorWeatherParam already held.
            m_editorWeatherParam.enable = pWeatherParam.nEnableWeather;
            m_editorWeatherParam.enableSnowCover = 0;
            m_editorWeatherParam.enableSplash = pWeatherParam.nEnableSplash;
            m_editorWeatherParam.enableWaterDrop = 0;
            m_editorWeatherParam.density = pWeatherParam.fDetity;
            m_editorWeatherParam.speed = pWeatherParam.fSpeed;
            m_editorWeatherParam.length = pWeatherParam.fLength;
            m_editorWeatherParam.width = pWeatherParam.fWidth;
            m_editorWeatherParam.alpha = pWeatherParam.fAlpha;
            m_editorWeatherParam.wind = pWeatherParam.fWind;
            m_editorWeatherParam.brightnessPercent = pWeatherParam.fBright;

            EnvWeatherDescCLR pWeatherDesc = KEnvTypeUtil.Editor2WeatherParam(m_editorWeatherParam);

            m_DataSource.WeatherDesc = pWeatherDesc;
        }

        public DynamicWeatherForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            m_editorWeatherParam = new EDITOR_WEATHER_PARAM();
            // The view is registered with the manager before its controls exist, so it can receive
            // UpdateView calls from then on.
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            InitializeComponent();
            // Items must be added before InitDataBinding, because the SelectedIndex binding sets
            // an index that must already exist. WeatherType 0, 1 and 2 map to these three entries
            // in this order.
            comboBoxEx_Type.Items.Add("None");
            comboBoxEx_Type.Items.Add("Snow");
            comboBoxEx_Type.Items.Add("Rain");

            InitDataBinding();

            // Runs once by hand so the old and new parameter panels match the bound UseNew value.
            // The event itself fires only on later changes.
            checkBoxX_UseNew_CheckedChanged(null, null);
        }

        private void AddSliderAndDataSouceBinding(Slider slider, string strPropertyName)
        {
            // Formatting is enabled so the Format and Parse converters below take part in the
            // transfer. OnPropertyChanged writes to the source as soon as the slider moves.
            Binding bindingValue = slider.DataBindings.Add("Value", m_DataSource, strPropertyName, true, DataSourceUpdateMode.OnPropertyChanged);
            bindingValue.Format += sliderIntToFloatFormat;
            bindingValue.Parse += sliderIntToFloatlParse;
        }

        /// <summary>
        /// Converts the slider's integer back to the float property by dividing by 100. For
        /// example, slider 12 gives 0.12 and slider -150 gives -1.5.
        /// </summary>
        private void sliderIntToFloatlParse(object sender, ConvertEventArgs e)
        {
            if (e.Value is int)
            {
                e.Value = (float)((int)(e.Value) / 100.0f);
            }
        }

        /// <summary>
        /// Converts the float property to the slider's integer by multiplying by 100 and truncating
        /// toward zero. For example, 1.25 becomes 125, and any fraction below one hundredth is
        /// dropped.
        /// </summary>
        private void sliderIntToFloatFormat(object sender, ConvertEventArgs e)
        {
            if (e.Value is float)
            {
                e.Value = (int)((float)e.Value * 100.0f);
            }
        }

        private void AddNumericUpDownAndDataSourceBinding(NumericUpDown numericUpDown, string strPropertyName)
        {
            // No converter is needed here. With formatting enabled, the binding converts between
            // the float property and the control's decimal Value.
            Binding bindingValue = numericUpDown.DataBindings.Add("Value", m_DataSource, strPropertyName, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void InitDataBinding()
        {
            // The data source must exist before any binding below, since every binding captures
            // this instance.
            m_DataSource = new KEnvWeatherDataSource(m_environment);

            // The designer gives each slider a range 100 times that of its paired number box. For
            // example, Density runs 0..2000 against 0..20, and Speed runs -200000..200000 against
            // -2000..2000. Both controls therefore cover the same float range.
            AddSliderAndDataSouceBinding(slider_Density, "Density");
            AddSliderAndDataSouceBinding(slider_Speed, "Speed");
            AddSliderAndDataSouceBinding(slider_Length, "Length");
            AddSliderAndDataSouceBinding(slider_Width, "Width");
            AddSliderAndDataSouceBinding(slider_Alpha, "Alpha");
            AddSliderAndDataSouceBinding(slider_SplashAlpha, "SplashAlpha");
            AddSliderAndDataSouceBinding(slider_SplashScale, "SplashScale");
            AddSliderAndDataSouceBinding(slider_Wind, "Wind");
            AddSliderAndDataSouceBinding(slider_Bright, "BrightnessPercent");
            AddSliderAndDataSouceBinding(slider_WaveIntensity, "WaterWaveIntensity");
            AddSliderAndDataSouceBinding(slider_RainRippleIntensity, "RainRippleIntensity");
            AddSliderAndDataSouceBinding(slider_WindScale, "WindScale");

            // Each number box binds to the same property as its slider. When the data source
            // raises PropertyChanged for that name, the other control rereads the value, which
            // keeps the pair in step.
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Density, "Density");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Speed, "Speed");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Length, "Length");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Width, "Width");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Alpha, "Alpha");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_SplashAlpha, "SplashAlpha");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_SplashScale, "SplashScale");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Wind, "Wind");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_Brightness, "BrightnessPercent");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_WaveIntensity, "WaterWaveIntensity");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_RainRippleIntensity, "RainRippleIntensity");
            AddNumericUpDownAndDataSourceBinding(numericUpDown_WindScale, "WindScale");

            // The gate values bind without slider scaling, and the designer leaves their number
            // boxes without decimal places.
            numericUpDown_SpeedGate.DataBindings.Add("Value", m_DataSource, "SpeedGate", true, DataSourceUpdateMode.OnPropertyChanged);
            numericUpDown_DensityGate.DataBindings.Add("Value", m_DataSource, "DensityGate", true, DataSourceUpdateMode.OnPropertyChanged);

            // Formatting is off because Checked and the bound properties are already booleans.
            checkBoxX_Enable.DataBindings.Add("Checked", m_DataSource, "Enable", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxX_Splash.DataBindings.Add("Checked", m_DataSource, "EnableSplash", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxX_DropShockWave.DataBindings.Add("Checked", m_DataSource, "DropShockWave", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxX_UseMaterial.DataBindings.Add("Checked", m_DataSource, "UseMaterial", false, DataSourceUpdateMode.OnPropertyChanged);
            checkBoxX_UseNew.DataBindings.Add("Checked", m_DataSource, "UseNew", false, DataSourceUpdateMode.OnPropertyChanged);

            // Binds the combo's position rather than its text, so the item order added in the
            // constructor decides the weather type value.
            comboBoxEx_Type.DataBindings.Add("SelectedIndex", m_DataSource, "WeatherType", false, DataSourceUpdateMode.OnPropertyChanged);

            // These bindings are between controls, not to the data source. Clearing a checkbox
            // disables its whole group box.
            groupBox_Splash.DataBindings.Add("Enabled", checkBoxX_Splash, "Checked");
            groupBox_UseNew.DataBindings.Add("Enabled", checkBoxX_UseNew, "Checked");
            groupBox_UseMaterial.DataBindings.Add("Enabled", checkBoxX_UseMaterial, "Checked");

            button_rainColor.DataBindings.Add("BackColor", m_DataSource, "RainColor", false, DataSourceUpdateMode.OnPropertyChanged);
            textBoxX_Texture.DataBindings.Add("Text", m_DataSource, "Texture", false, DataSourceUpdateMode.OnPropertyChanged);
            textBoxX_Material.DataBindings.Add("Text", m_DataSource, "MaterialFile", false, DataSourceUpdateMode.OnPropertyChanged);
            // Initial fill of the list, shown item by item from the data source's array.
            listBox_RainTextures.DataSource = m_DataSource.RainTextures;
            m_DataSource.PropertyChanged += new PropertyChangedEventHandler((sender, e) =>
            {
                if (e.PropertyName == "RainTextures")
                {
                    // Clearing the data source first forces the ListBox to rebind. Reassigning the
                    // same source object alone would not make it reread its items.
                    listBox_RainTextures.DataSource = null;
                    listBox_RainTextures.DataSource = m_DataSource.RainTextures;
                }
            });
        }

        public void ReFreshView()
        {
            // Asks the data source to reload from the environment. Its change notifications then
            // update the bound controls.
            m_DataSource.Refresh();
        }

        #region 接口实现

        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Events this form raised itself are ignored, so its own edits do not cause a refresh
            // loop.
            if (pSender == this)
                return;

            switch (e.EventId)
            {
                // ReFreshData is the only event id that has any effect; every other id is ignored.
                case EnvironmentEventEventId.ReFreshData:
                    ReFreshView();
                    break;
                default:
                    break;
            }
        }

        #endregion

        private void button_rainColor_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current rain color, and colorNew is set equal to
            // colorOld so it opens with no pending change.
            EditorControl.ColorPickerDialog copcd = new EditorControl.ColorPickerDialog(m_DataSource.RainColor);

            string title = copcd.Text + "--" + labelX_RainColor.Text;
            copcd.Text = title;

            copcd.colorNew = copcd.colorOld;
            copcd.updateValue();
            copcd.AfterColorChangeEvent += ColorPick_AfterColorChangeEvent;
            copcd.FormClosing += ColorPick_FormClosing;

            // Shown modeless with this form as owner. The result is handled in
            // ColorPick_FormClosing instead of here.
            copcd.Show(this);
        }

        private void ColorPick_FormClosing(object sender, FormClosingEventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = sender as EditorControl.ColorPickerDialog;
            if (dialog == null)
                return;

            // OK commits the chosen color. Any other close restores the starting color and undoes
            // the live preview writes made by AfterColorChangeEvent.
            if (dialog.DialogResult == DialogResult.OK)
            {
                m_DataSource.RainColor = dialog.colorNew;
            }
            else
            {
                m_DataSource.RainColor = dialog.colorOld;
            }
        }

        private void ColorPick_AfterColorChangeEvent(object sender, EditorControl.ColorChangeEventArgs e)
        {
            // Writes each intermediate color at once, so the scene previews it while the picker is
            // still open.
            m_DataSource.RainColor = e.NewColor;
        }

        private void button_TextureList_Click(object sender, EventArgs e)
        {
            // Builds one texture-type pack from two packs looked up by shell path. The browser
            // then lists both sets together.
            ResourcePack.KResourcePack resourcePack0 = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理\\公共纹理");
            ResourcePack.KResourcePack resourcePack1 = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\自定义资源");
            ResourcePack.KResourcePack resourcePack = new KResourcePack();
            resourcePack.ResourceType = ResourcePack.ResourceType.ERT_TEXTURE;
            resourcePack.AddResourcePack(resourcePack0);
            resourcePack.AddResourcePack(resourcePack1);

            ResourcePack.KResourceInfo resourceInfo = ResourceHelper.Instance.GetResource(m_DataSource.Texture);
            // If the current texture path is not a known resource, it is wrapped in a bare info
            // object. The browser can then still show it and restore it on cancel.
            if (resourceInfo == null)
            {
                resourceInfo = new KResourceInfo();
                resourceInfo.Path = m_DataSource.Texture;
            }

            MovieEditor.ResourceExplorer.TextureBrowser browser = new MovieEditor.ResourceExplorer.TextureBrowser();
            browser.Init(resourcePack, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            // The old and the selected entries start as the same object, so cancelling at once
            // leaves the texture unchanged.
            browser.OldResourceInfo = resourceInfo;
            browser.SelectResourceInfo = resourceInfo;

            browser.AfterSelectChangeEvent += Browser_AfterSelectChangeEvent;
            browser.FormClosing += Browser_FormClosing;

            string title = browser.Text + "--" + labelX_Texture.Text;
            browser.Text = title;
            browser.Show(this);
        }

        private void Browser_FormClosing(object sender, FormClosingEventArgs e)
        {
            MovieEditor.ResourceExplorer.TextureBrowser browser = sender as MovieEditor.ResourceExplorer.TextureBrowser;
            // OK keeps the selected path. Any other close restores the path from before the
            // browser opened, which undoes live preview changes.
            if (browser.DialogResult == DialogResult.OK)
            {
                m_DataSource.Texture = browser.SelectResourceInfo.Path;
            }
            else
            {
                m_DataSource.Texture = browser.OldResourceInfo.Path;
            }
        }

        private void Browser_AfterSelectChangeEvent(object sender, MovieEditor.ResourceExplorer.ResourceSelectChangeEventArgs e)
        {
            ResourcePack.KResourceInfo resourceInfo = e.NewValue as ResourcePack.KResourceInfo;
            // A new value that is not a KResourceInfo sets the texture to null.
            m_DataSource.Texture = resourceInfo?.Path;
        }

        private static string ToWorkingDirPath(string filePath)
        {
            string workingDir = EditorLayer.WorkingDir;
            // The prefix test ignores case, so "d:\work\x.dds" matches a WorkingDir of "D:\Work".
            if (filePath.StartsWith(workingDir, StringComparison.OrdinalIgnoreCase))
                return filePath.Substring(workingDir.Length);
            return filePath;
        }

        private void button_TextureLocal_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "打开-" + labelX_Texture.Text;
                openFileDialog.InitialDirectory = EditorLayer.WorkingDir + "\\data\\public";
                openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files|*.*";
                // FilterIndex is 1-based, so 2 preselects the DDS entry of the filter list.
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The working-directory prefix is cut off by length, so the stored path keeps
                    // its leading separator. For example, "D:\\Work" plus "\\data\\public\\a.dds"
                    // becomes "\\data\\public\\a.dds". A file outside WorkingDir keeps its full
                    // path.
                    m_DataSource.Texture = ToWorkingDirPath(openFileDialog.FileName);
                }
            }
        }

        private void button_MaterialPathList_Click(object sender, EventArgs e)
        {
            // Opened modally, and the browser is disposed when the using block ends.
            // AfterJsonInsChangeEvent previews changes while the dialog is open.
            using (var browser = new MovieEditor.ResourceExplorer.JsonInsBrowser(m_DataSource.MaterialFile))
            {
                browser.Init("Root\\官方资源\\JsonIns材质\\贴花");
                browser.AfterJsonInsChangeEvent += JsonInsBrowser_AfterJsonInsChangeEvent;
                if (browser.ShowDialog() == DialogResult.OK)
                {
                    // OK commits the new material. Cancel writes back the old one, which undoes
                    // any previewed changes.
                    m_DataSource.MaterialFile = browser.NewJsonIns;
                }
                else
                {
                    m_DataSource.MaterialFile = browser.OldJsonIns;
                }
            }
        }

        private void JsonInsBrowser_AfterJsonInsChangeEvent(object sender, MovieEditor.ResourceExplorer.JsonInsChangeEventArgs e)
        {
            // Live preview of each material the browser reports while it is still open.
            m_DataSource.MaterialFile = e.NewJsonIns;
        }

        private void button_MaterialPathLocal_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "打开-" + labelX_Material.Text;
                openFileDialog.InitialDirectory = EditorLayer.WorkingDir + "\\data\\material\\Material\\Decal";
                openFileDialog.Filter = "JsonIns|*.JsonIns";
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Stored relative to the working directory, in the same way as local textures.
                    m_DataSource.MaterialFile = ToWorkingDirPath(openFileDialog.FileName);
                }
            }
        }

        private void buttonX_SelectRainTexture_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "打开-" + labelX_Material.Text;
                openFileDialog.InitialDirectory = EditorLayer.WorkingDir + "\\data\\source\\maps_source\\Texture\\RcTexture\\RainTextures";
                openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files|*.*";
                openFileDialog.FilterIndex = 2;
                openFileDialog.Multiselect = true;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The list always has 20 slots. Files beyond the twentieth are ignored, and
                    // unused slots stay null.
                    string[] rainTextureArray = new string[20];
                    int i = 0;
                    foreach (string filePath in openFileDialog.FileNames)
                    {
                        if (i >= rainTextureArray.Length)
                            break;
                        rainTextureArray[i++] = ToWorkingDirPath(filePath);
                    }

                    // Assigning a new array replaces the whole rain texture list. The
                    // PropertyChanged handler set up in InitDataBinding then rebinds the ListBox.
                    m_DataSource.RainTextures = rainTextureArray;
                }
            }
        }

        private void checkBoxX_UseNew_CheckedChanged(object sender, EventArgs e)
        {
            bool bIsNew = checkBoxX_UseNew.Checked;

            // Old and new parameter groups are mutually exclusive: exactly one set is visible for
            // each UseNew state.
            tableLayoutPanel_OldParameters.Visible = !bIsNew;
            tableLayoutPanel_Texture.Visible = !bIsNew;
            tableLayoutPanel_UseMaterial.Visible = !bIsNew;

            tableLayoutPanel_NewParameters.Visible = bIsNew;
            groupBox_UseNew.Visible = bIsNew;
        }
    }
}
