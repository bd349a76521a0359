using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.Environment;
using MovieEngineCLR;

namespace MovieEditor.Environment
{
    public partial class DynamicActorEnvForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Holds both environment sets (indices 0 and 1) plus the shared env-probe settings. Every
        /// Cur* property reads from and writes to this object.
        /// </summary>
        EDITOR_PLAYER_ENV_PARAM m_editorPlayerEnvParam = new EDITOR_PLAYER_ENV_PARAM();//!< 编辑器下该形象下所有环境参数
        public EDITOR_PLAYER_ENV_PARAM EditorPlayerEnvParam
        {
            get { return m_editorPlayerEnvParam; }

            // The order matters. The new values are pushed to the engine first, then read back
            // into this object and the controls. Swapping the two calls would make
            // GetPlayerEnvParameter overwrite the new values with what the engine held before.
            set
            {
                m_editorPlayerEnvParam = value;

                SetAllPlayerEnvParam();
                //根据gamelogic发来的环境参数，初始化UI。然后再从UI上读取出这些参数，并设置给引擎主角色。以保证环境参数一致。
                GetAllActorEnvParams();
            }
        }

        private KG_EnvironmentCLR m_environment;

        private Boolean m_bIsColorPickerDialogBeingShowed;
        private Boolean m_bNoNeedToUpdateEnv; //!< 程序初始化所有东西时，本变量为True。此时，所有ValueChanged事件都不刷新引擎参数

        // These repeat the control fields declared in DynamicActorEnvForm.Designer.cs.
#if false
        DevComponents.DotNetBar.LabelX labelX1;
        DevComponents.DotNetBar.LabelX labelX2;
        DevComponents.DotNetBar.LabelX labelX3;
        DevComponents.DotNetBar.LabelX labelX4;
        DevComponents.DotNetBar.LabelX labelX5;
        DevComponents.DotNetBar.LabelX labelX6;
        DevComponents.DotNetBar.LabelX labelX7;
        System.Windows.Forms.Button button_BaseColor;
        System.Windows.Forms.NumericUpDown numericUpDown_Intensity;
        System.Windows.Forms.NumericUpDown numericUpDown_Radius;
        System.Windows.Forms.NumericUpDown numericUpDown_Length;
        System.Windows.Forms.NumericUpDown numericUpDown_RadialAttenuationStart;
        System.Windows.Forms.NumericUpDown numericUpDown_AxialAttenuationStart;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableDirectionalLight;
        System.Windows.Forms.GroupBox groupBox1;
        DevComponents.DotNetBar.LabelX labelX8;
        System.Windows.Forms.ComboBox comboBox_ActorType;
        System.Windows.Forms.GroupBox groupBox_ActorLight;
        System.Windows.Forms.Button button_AmbientLightColor;
        DevComponents.DotNetBar.LabelX labelX12;
        System.Windows.Forms.Button button_CommonLightColor;
        DevComponents.DotNetBar.LabelX labelX11;
        System.Windows.Forms.Button button_SkyLightColor;
        DevComponents.DotNetBar.LabelX labelX10;
        DevComponents.DotNetBar.LabelX labelX14;
        DevComponents.DotNetBar.LabelX labelX13;
        DevComponents.DotNetBar.LabelX labelX9;
        System.Windows.Forms.NumericUpDown numericUpDown_AmbientLightIntensity;
        System.Windows.Forms.NumericUpDown numericUpDown_CommonLightIntensity;
        System.Windows.Forms.NumericUpDown numericUpDown_SkyLightIntensity;
        System.Windows.Forms.GroupBox groupBox_ActorEnvMap;
        DevComponents.DotNetBar.LabelX labelX19;
        DevComponents.DotNetBar.LabelX labelX1_SpecularIntensity;
        DevComponents.DotNetBar.LabelX labelX1_DiffuseIntensity;
        System.Windows.Forms.NumericUpDown numericUpDown_SpecularIntensity;
        System.Windows.Forms.NumericUpDown numericUpDown_DiffuseIntensity;
        System.Windows.Forms.Button button_SpecularColor;
        DevComponents.DotNetBar.LabelX labelX17;
        System.Windows.Forms.Button button_DiffuseColor;
        DevComponents.DotNetBar.LabelX labelX18;
        DevComponents.DotNetBar.LabelX labelX20;
        System.Windows.Forms.NumericUpDown numericUpDown_EnvMapSaturation;
        System.Windows.Forms.NumericUpDown numericUpDown_EnvMapIntensity;
        DevComponents.DotNetBar.Controls.Slider slider_EnvMapSaturation;
        DevComponents.DotNetBar.Controls.Slider slider_EnvMapIntensity;
        System.Windows.Forms.TextBox textBox_DiffuseEnvProbe;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.NumericUpDown numericUpDown_EnvProbeMix;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Button button_SpecularEnvProbe;
        System.Windows.Forms.Button button_DiffuseEnvProbe;
        System.Windows.Forms.TextBox textBox_SpecularEnvProbe;
        System.Windows.Forms.Label label2;
        DevComponents.DotNetBar.Controls.Slider slider_EnvMapRotationAxisYAngle;
        System.Windows.Forms.NumericUpDown numericUpDown_EnvMapRotationAxisYAngle;
        DevComponents.DotNetBar.LabelX labelX22;
        DevComponents.DotNetBar.Controls.Slider slider_EnvMapShadowDarkValue;
        System.Windows.Forms.NumericUpDown numericUpDown_EnvMapShadowDarkValue;
        DevComponents.DotNetBar.LabelX labelX23;
        System.Windows.Forms.Panel panel1;
        System.Windows.Forms.GroupBox groupBox2;
        System.Windows.Forms.GroupBox groupBox3;
        DevComponents.DotNetBar.LabelX labelX28;
        DevComponents.DotNetBar.LabelX labelX27;
        DevComponents.DotNetBar.LabelX labelX26;
        DevComponents.DotNetBar.LabelX labelX25;
        System.Windows.Forms.NumericUpDown numericUpDown_IntensityMaxFirst;
        System.Windows.Forms.NumericUpDown numericUpDown_RotationMinFirst;
        System.Windows.Forms.NumericUpDown numericUpDown_IntensityMinFirst;
        System.Windows.Forms.NumericUpDown numericUpDown_SpotLightLengthFirst;
        System.Windows.Forms.Button button_BaseColorFirst;
        DevComponents.DotNetBar.LabelX labelX24;
        DevComponents.DotNetBar.LabelX labelX42;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableSecondLight;
        DevComponents.DotNetBar.LabelX labelX41;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableFirstLight;
#endif
        System.Windows.Forms.NumericUpDown numericUpDown_LightShapeCutoffFirst;
        System.Windows.Forms.NumericUpDown numericUpDown_LightShapeLengthFirst;
#if false
        DevComponents.DotNetBar.LabelX labelX37;
        DevComponents.DotNetBar.LabelX labelX38;
        DevComponents.DotNetBar.LabelX labelX39;
        DevComponents.DotNetBar.LabelX labelX40;
        System.Windows.Forms.NumericUpDown numericUpDown_NearPlaneFirst;
        System.Windows.Forms.NumericUpDown numericUpDown_DepthBiasFirst;
        DevComponents.DotNetBar.LabelX labelX36;
        System.Windows.Forms.ComboBox comboBox_TextureSizeFirst;
        DevComponents.DotNetBar.LabelX labelX35;
        System.Windows.Forms.NumericUpDown numericUpDown_SourceRadiusFirst;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowSharpenFirst;
        DevComponents.DotNetBar.LabelX labelX34;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForSceneFirst;
        DevComponents.DotNetBar.LabelX labelX33;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForPlayerFirst;
        DevComponents.DotNetBar.LabelX labelX32;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastOITShadowFirst;
        DevComponents.DotNetBar.LabelX labelX31;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DynamicFirst;
        DevComponents.DotNetBar.LabelX labelX30;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastShadowFirst;
        DevComponents.DotNetBar.LabelX labelX29;
        System.Windows.Forms.GroupBox groupBox4;
        System.Windows.Forms.NumericUpDown numericUpDown_LightShapeCutoffSecond;
        System.Windows.Forms.NumericUpDown numericUpDown_LightShapeLengthSecond;
        DevComponents.DotNetBar.LabelX labelX44;
        DevComponents.DotNetBar.LabelX labelX45;
        DevComponents.DotNetBar.LabelX labelX46;
        DevComponents.DotNetBar.LabelX labelX47;
        System.Windows.Forms.NumericUpDown numericUpDown_NearPlaneSecond;
        System.Windows.Forms.NumericUpDown numericUpDown_DepthBiasSecond;
        DevComponents.DotNetBar.LabelX labelX48;
        System.Windows.Forms.ComboBox comboBox_TextureSizeSecond;
        DevComponents.DotNetBar.LabelX labelX49;
        System.Windows.Forms.NumericUpDown numericUpDown_SourceRadiusSecond;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowSharpenSecond;
        DevComponents.DotNetBar.LabelX labelX50;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForSceneSecond;
        DevComponents.DotNetBar.LabelX labelX51;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ForPlayerSecond;
        DevComponents.DotNetBar.LabelX labelX52;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastOITShadowSecond;
        DevComponents.DotNetBar.LabelX labelX53;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DynamicSecond;
        DevComponents.DotNetBar.LabelX labelX54;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CastShadowSecond;
        DevComponents.DotNetBar.LabelX labelX55;
        DevComponents.DotNetBar.LabelX labelX56;
        DevComponents.DotNetBar.LabelX labelX57;
        DevComponents.DotNetBar.LabelX labelX58;
        DevComponents.DotNetBar.LabelX labelX59;
        System.Windows.Forms.NumericUpDown numericUpDown_IntensityMaxSecond;
        System.Windows.Forms.NumericUpDown numericUpDown_RotationMinSecond;
        System.Windows.Forms.NumericUpDown numericUpDown_IntensityMinSecond;
        System.Windows.Forms.NumericUpDown numericUpDown_SpotLightLengthSecond;
        System.Windows.Forms.Button button_BaseColorSecond;
        DevComponents.DotNetBar.LabelX labelX60;
        System.Windows.Forms.Button button_LoadActorSpotLightParam;
        System.Windows.Forms.Button button_SaveActorSpotLightParam;
        DevComponents.DotNetBar.LabelX labelX21;
        DevComponents.DotNetBar.LabelX labelX16;
        DevComponents.DotNetBar.LabelX labelX15;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCameraLight_Third;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCameraLight_Second;
        DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableCameraLight_First;
#endif

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

 

        /// <summary>
        /// Selects which of the two sets the panel shows and edits. The engine calls and loops
        /// below use a fixed set count of 2, so this index must stay below envSet's length.
        /// </summary>
        private uint CurPlayerEnvIndex
        {
            get { return m_editorPlayerEnvParam.applySetIndex; }
            set { m_editorPlayerEnvParam.applySetIndex = value; }
        }

        private EDITOR_CAMERA_DIRLIGHT CurCameraDirLight
        {
            // The uint index is cast to int. An index outside envSet throws
            // IndexOutOfRangeException on every Cur* access.
            get { return m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].cameraLight; }
            set { m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].cameraLight = value; }
        }


        private EDITOR_PLAYER_LIGHT CurPlayerLight
        {
            get { return m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].playerLight; }
            set { m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].playerLight = value; }
        }


        private EDITOR_PLAYER_ENV_MAP CurPlayerEnvMap
        {
            get { return m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].envMapPlayer; }
            set { m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].envMapPlayer = value; }
        }

        /// <summary>
        /// The first and second spot lights are stored per set, next to the directional light.
        /// </summary>
        private EDITOR_CAMERA_SPOT_LIGHT CurCameraSpotLightFirst
        {
            get { return m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].cameraSpotLightFirst; }
            set { m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].cameraSpotLightFirst = value; }
        }

        private EDITOR_CAMERA_SPOT_LIGHT CurCameraSpotLightSecond
        {
            get { return m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].cameraSpotLightSecond; }
            set { m_editorPlayerEnvParam.envSet[(int)m_editorPlayerEnvParam.applySetIndex].cameraSpotLightSecond = value; }
        }

        public string SaveParamToJson()
        {
            return "";
        }

        /// <summary>
        /// A null json is ignored and leaves both the model and the engine untouched.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            if (json == null)
            {
                return;
            }

            // The JSON must carry at least two entries in param, because the loop below reads
            // indices 0 and 1 without checking.
            PLAYER_ENV_PARAM playerEmbParam = JsonConvert.DeserializeObject<PLAYER_ENV_PARAM>(json);

            // Only picks which set is current. The values of both sets are copied below no matter
            // what this index is.
            this.m_editorPlayerEnvParam.applySetIndex = playerEmbParam.uPlayerEnvIndex;

            // Spot lights, env-map rotation and shadow dark value are not read from the JSON. They
            // keep whatever the model held before the load and are pushed to the engine unchanged.
            for (uint i = 0; i < 2; i++)
            {
                m_editorPlayerEnvParam.envSet[(int)i].playerLight.diffuse =
                    KEnvTypeUtil.Int2Color(playerEmbParam.param[(int)i].nDiffuseColor);
                m_editorPlayerEnvParam.envSet[(int)i].playerLight.diffuseIntensity =
                    playerEmbParam.param[(int)i].fDiffuseIntensity;

                m_editorPlayerEnvParam.envSet[(int)i].playerLight.specular =
                    KEnvTypeUtil.Int2Color(playerEmbParam.param[(int)i].nSpecularColor);
                m_editorPlayerEnvParam.envSet[(int)i].playerLight.specularIntensity =
                    playerEmbParam.param[(int)i].fSpecularIntensity;

                m_editorPlayerEnvParam.envSet[(int)i].playerLight.ambientColor =
                    KEnvTypeUtil.Int2Color(playerEmbParam.param[(int)i].nAmbientColor);
                m_editorPlayerEnvParam.envSet[(int)i].playerLight.ambientIntensity =
                    playerEmbParam.param[(int)i].fAmbientIntensity;

                m_editorPlayerEnvParam.envSet[(int)i].playerLight.skyLightColor =
                    KEnvTypeUtil.Int2Color(playerEmbParam.param[(int)i].nSkyLightColor);
                m_editorPlayerEnvParam.envSet[(int)i].playerLight.skyLightIntensity =
                    playerEmbParam.param[(int)i].fSkyLightIntensity;

                m_editorPlayerEnvParam.envSet[(int)i].playerLight.commonLightColor =
                    KEnvTypeUtil.Int2Color(playerEmbParam.param[(int)i].nCommonLightColor);
                m_editorPlayerEnvParam.envSet[(int)i].playerLight.commonLightIntensity =
                    playerEmbParam.param[(int)i].fCommonLightIntensity;

                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.enable = playerEmbParam.param[(int)i].bDirectionalLightIsEnabled;
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.baseColor =
                    KEnvTypeUtil.Int2Color(playerEmbParam.param[(int)i].directionalLightParam.nBaseColor);
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.intensity = playerEmbParam.param[(int)i].directionalLightParam.fIntensity;
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.radius = playerEmbParam.param[(int)i].directionalLightParam.fRadius;
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.length = playerEmbParam.param[(int)i].directionalLightParam.fLength;
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.radialAttenuationStart = playerEmbParam.param[(int)i].directionalLightParam.fRadialAttenuationStart;
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight.axialAttenuationStart = playerEmbParam.param[(int)i].directionalLightParam.fAxialAttenuationStart;
                m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.intensity = playerEmbParam.param[(int)i].fEnvMapIntensity;
                m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.saturation = playerEmbParam.param[(int)i].fEnvMapSaturation;
            }

            // The env probe is a single shared setting, not one per set, so it is copied outside
            // the loop.
            m_editorPlayerEnvParam.m_playerEnvProbe.diffuseFile = playerEmbParam.strDiffuseEnvProbe;
            m_editorPlayerEnvParam.m_playerEnvProbe.specularFile = playerEmbParam.strSpecularEnvProbe;
            m_editorPlayerEnvParam.m_playerEnvProbe.mixProportion = playerEmbParam.fMix;


            // This is the same push-then-read-back order as the EditorPlayerEnvParam setter. The
            // engine's values become the ones shown after the load.
            SetAllPlayerEnvParam();
            GetAllActorEnvParams();
        }

        public DynamicActorEnvForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            // This replaces the object built by the field initializer.
            m_editorPlayerEnvParam = new EDITOR_PLAYER_ENV_PARAM(1);

            // The view is registered with the manager before its controls are created.
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            // Controls must exist before GetAllActorEnvParams writes values into them, so this
            // call has to come first.
            InitializeComponent();

            GetAllActorEnvParams();
        }

        public void ReFreshView()
        {
            GetAllActorEnvParams();
        }

        /// <summary>
        /// Both sets are re-read from the engine, so any edits held only in the model are replaced.
        /// </summary>
        public void UpdateView(Object pSender, EnvironmentEventArg e)
        {
            //避免迭代修改
            if (pSender == this)
            {
                // Events this form raised itself are ignored. Reloading on its own change would
                // re-read and rewrite the controls it just edited.
                return;
            }
            //更新角色环境
            if (e.EventId == EnvironmentEventEventId.ReFreshData)
            {
                GetAllActorEnvParams();
            }
        }

        /// <summary>
        /// Engine to model to controls. The model is overwritten first, and the panels are then
        /// filled from it.
        /// </summary>
        void GetAllActorEnvParams()
        {
            GetPlayerEnvParameter();

            SetupActorEnvParamPanel();

            // This check uses the model's float enable flag. SetupDirectionalLightPanel then sets
            // the enabled state again from the engine's IsDLEnable result, and that later decision
            // is the one that sticks.
            if (this.CurCameraDirLight.enable > 0.0f)
            {
                EnableDirectionalLightPanel();
                SetupDirectionalLightPanel();
            }
            else
            {
                DisableDirectionalLightPanel();
                SetupDirectionalLightPanel();
            }
        }

     

        /// <summary>
        /// Sends the current set's directional light to the current index only. The engine's enable
        /// switch is left unchanged.
        /// </summary>
        void SetDirectionalLightParam()
        {
            EnvCameraDirLightDescCLR directionalLightParam = KEnvTypeUtil.Editor2CameraDirLightParam(CurCameraDirLight);
            m_environment.SetEnvDirectionalLightParameters(directionalLightParam, CurPlayerEnvIndex);
        }

        /// <summary>
        /// Each spot-light setter writes only to the slot of the current set.
        /// </summary>
        void SetSpotLightFirstParam()
        {
            EnvCameraSpotLightDescCLR spotLightParam = KEnvTypeUtil.Editor2CameraSpotLightParam(CurCameraSpotLightFirst);
            m_environment.SetEnvFirstSpotLightParameters(spotLightParam, CurPlayerEnvIndex); 
        }

        void SetSpotLightSecondParam()
        {
            EnvCameraSpotLightDescCLR spotLightParam = KEnvTypeUtil.Editor2CameraSpotLightParam(CurCameraSpotLightSecond);
            m_environment.SetEnvSecondSpotLightParameters(spotLightParam, CurPlayerEnvIndex);
        }

        /// <summary>
        /// The values always come from the current set, but they are written to uIndex. Calling
        /// this with another index copies the current set's light into that slot. EnableDL goes
        /// first so the enable state travels with the parameters.
        /// </summary>
        void SetDirectionalLightParam(uint uIndex)
        {
            m_environment.EnableDL(CurCameraDirLight.enable, uIndex);
            EnvCameraDirLightDescCLR directionalLightParam = KEnvTypeUtil.Editor2CameraDirLightParam(CurCameraDirLight);
            m_environment.SetEnvDirectionalLightParameters(directionalLightParam, uIndex);
        }

        void SetDirectionalLightParam(CAMERA_DIRLIGHT_PARAM parameter)
        {
        }

        /// <summary>
        /// Pushes both sets and the shared probe from the model to the engine. The engine is never
        /// read here.
        /// </summary>
        void SetAllPlayerEnvParam()
        {
            //无需设置索引，索引在传引擎时通过函数参数传
            for (uint i = 0; i < 2; ++i)
            {
                EnvPlayerLightDescCLR playerLight = KEnvTypeUtil.Editor2PlayerLightParam(
              m_editorPlayerEnvParam.envSet[(int)i].playerLight);
                m_environment.SetPlayerLightParameters(playerLight, i);

                m_environment.EnableDL(m_editorPlayerEnvParam.envSet[(int)i].cameraLight.enable, i);
                EnvCameraDirLightDescCLR dirLight = KEnvTypeUtil.Editor2CameraDirLightParam(
                    m_editorPlayerEnvParam.envSet[(int)i].cameraLight);
                m_environment.SetEnvDirectionalLightParameters(dirLight, i);

                EnvCameraSpotLightDescCLR spotLightFirst = KEnvTypeUtil.Editor2CameraSpotLightParam(
                    m_editorPlayerEnvParam.envSet[(int)i].cameraSpotLightFirst);
                m_environment.SetEnvFirstSpotLightParameters(spotLightFirst, i);

                EnvCameraSpotLightDescCLR spotLightSecond = KEnvTypeUtil.Editor2CameraSpotLightParam(
                    m_editorPlayerEnvParam.envSet[(int)i].cameraSpotLightSecond);
                m_environment.SetEnvSecondSpotLightParameters(spotLightSecond, i);

                float intensity = m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.intensity;
                m_environment.SetEnvironmentMapIntensity_Player(intensity, i);

                float saturation = m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.saturation;
                m_environment.SetEnvironmentMapSaturation_Player(saturation, i);

                // 环境贴图与Y轴的旋转角度
                float fRotationAxisYAngleInRadian = m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.rotationAxisYAngle;
                // The model keeps the angle in degrees and the engine takes radians. For example,
                // 90 × 3.1415927 / 180 ≈ 1.5708.
                m_environment.SetEnvironmentMapRotationAxisYAngle_Player(fRotationAxisYAngleInRadian * 3.1415927f / 180.0f, i);

                float fShowDarkValue = m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.shadowDarkValue;
                m_environment.SetShadowDarkValueForPlayer(fShowDarkValue, i);
            }

            // An empty or null probe path is not sent, so the engine keeps the probe it already
            // has. The mix proportion is always sent.
            if (!string.IsNullOrEmpty(m_editorPlayerEnvParam.m_playerEnvProbe.diffuseFile))
            {
                m_environment.SetPlayerEnvProbeDiffuse(m_editorPlayerEnvParam.m_playerEnvProbe.diffuseFile);
            }
            if (!string.IsNullOrEmpty(m_editorPlayerEnvParam.m_playerEnvProbe.specularFile))
            {
                m_environment.SetPlayerEnvProbeSpecular(m_editorPlayerEnvParam.m_playerEnvProbe.specularFile);
            }
            m_environment.SetPlayerEnvProbeMixProportion(m_editorPlayerEnvParam.m_playerEnvProbe.mixProportion);
        }

        /// <summary>
        /// Both panel switches default to enabling. Pass false to disable.
        /// </summary>
        void EnableActorLightPanel(bool bEnable = true)
        {
            this.groupBox_ActorLight.Enabled = bEnable;
        }

        void EnableActorEnvMap(bool bEnable = true)
        {
            this.groupBox_ActorEnvMap.Enabled = bEnable;
        }

        /// <summary>
        /// Toggles only the directional-light value controls. The enable checkbox itself always
        /// stays usable.
        /// </summary>
        void EnableDirectionalLightPanel()
        {
            this.button_BaseColor.Enabled = true;
            this.numericUpDown_Intensity.Enabled = true;
            this.numericUpDown_Radius.Enabled = true;
            this.numericUpDown_Length.Enabled = true;
            this.numericUpDown_RadialAttenuationStart.Enabled = true;
            this.numericUpDown_AxialAttenuationStart.Enabled = true;
        }

        void DisableDirectionalLightPanel()
        {
            this.button_BaseColor.Enabled = false;
            this.numericUpDown_Intensity.Enabled = false;
            this.numericUpDown_Radius.Enabled = false;
            this.numericUpDown_Length.Enabled = false;
            this.numericUpDown_RadialAttenuationStart.Enabled = false;
            this.numericUpDown_AxialAttenuationStart.Enabled = false;
        }


        /// <summary>
        /// The four checkboxes come from engine queries for the current set. Only a return of
        /// exactly 1 counts as checked. The remaining fields come from the model.
        /// </summary>
        void UpdateDirLightPanel()
        {
            this.checkBoxX_EnableDirectionalLight.Checked = m_environment.IsDLEnable(CurPlayerEnvIndex)==1;
            this.checkBoxX_EnableCameraLight_First.Checked = m_environment.IsCameraLightEnable_First(CurPlayerEnvIndex) == 1;
            this.checkBoxX_EnableCameraLight_Second.Checked = m_environment.IsCameraLightEnable_Second(CurPlayerEnvIndex) == 1;
            this.checkBoxX_EnableCameraLight_Third.Checked = m_environment.IsCameraLightEnable_Third(CurPlayerEnvIndex)==1;

            int a = KEnvTypeUtil.Color2Int(CurCameraDirLight.baseColor);
            // Color.FromArgb(int) takes alpha from the top byte of the packed value.
            this.button_BaseColor.BackColor = Color.FromArgb(a);
            // Setting NumericUpDown.Value outside its Minimum to Maximum range throws
            // ArgumentOutOfRangeException. A NaN or infinite float throws OverflowException in the
            // decimal cast.
            this.numericUpDown_Intensity.Value = (decimal)CurCameraDirLight.intensity;
            this.numericUpDown_Radius.Value = (decimal)CurCameraDirLight.radius;
            this.numericUpDown_Length.Value = (decimal)CurCameraDirLight.length;
            this.numericUpDown_RadialAttenuationStart.Value = (decimal)CurCameraDirLight.radialAttenuationStart;
            this.numericUpDown_AxialAttenuationStart.Value = (decimal)CurCameraDirLight.axialAttenuationStart;
        }

        void SetupDirectionalLightPanel()
        {
            // Setting Checked and Value raises the controls' change events. According to the
            // field's note, this flag stops those events from pushing the values straight back to
            // the engine.
            this.m_bNoNeedToUpdateEnv = true;	//这之后的操作，优化为引擎无需重新取一遍自己的环境参数

            UpdateDirLightPanel();  //读取引擎环境参数，并更新UI

            // The enabled state follows the checkbox, which now mirrors the engine's IsDLEnable
            // for the current set.
            if (checkBoxX_EnableDirectionalLight.Checked)
            {
                EnableDirectionalLightPanel();
            }
            else
            {
                DisableDirectionalLightPanel();
            }

            this.m_bNoNeedToUpdateEnv = false;
        }

        /// <summary>
        /// Overwrites both sets and the shared probe in the model with the engine's current values.
        /// </summary>
        void GetPlayerEnvParameter()
        {
            for (uint i = 0; i < 2; i++)
            {
                // Each descriptor is created fresh and filled by the engine through ref before
                // being converted.
                EnvPlayerLightDescCLR playerLight = new EnvPlayerLightDescCLR();
                m_environment.GetPlayerLightParameters(ref playerLight, i);
                m_editorPlayerEnvParam.envSet[(int)i].playerLight = KEnvTypeUtil.PlayerLightParam2Editor(playerLight);

                EnvCameraDirLightDescCLR dirLight = new EnvCameraDirLightDescCLR();
                m_environment.GetEnvDirectionalLightParameters(ref dirLight, i);
                m_editorPlayerEnvParam.envSet[(int)i].cameraLight = KEnvTypeUtil.CameraDirLightParam2Editor(dirLight);

                EnvCameraSpotLightDescCLR spotLightFirst = new EnvCameraSpotLightDescCLR();
                m_environment.GetEnvFirstSpotLightParameters(ref spotLightFirst,i);
                m_editorPlayerEnvParam.envSet[(int)i].cameraSpotLightFirst = KEnvTypeUtil.
                    CameraSpotLightParam2Editor(spotLightFirst);

                EnvCameraSpotLightDescCLR spotLightSecond = new EnvCameraSpotLightDescCLR();
                m_environment.GetEnvSecondSpotLightParameters(ref spotLightSecond, i);
                m_editorPlayerEnvParam.envSet[(int)i].cameraSpotLightSecond = KEnvTypeUtil.
                    CameraSpotLightParam2Editor(spotLightSecond);


                m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.intensity = m_environment.GetEnvironmentMapIntensity_Player(i);
                m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.saturation = m_environment.GetEnvironmentMapSaturation_Player(i);

                //乘180、除3.1415927变角度
                m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.rotationAxisYAngle = m_environment.GetEnvironmentMapRotationAxisYAngle_Player(i) * 180.0f / 3.1415927f;
                m_editorPlayerEnvParam.envSet[(int)i].envMapPlayer.shadowDarkValue = m_environment.GetShadowDarkValueForPlayer(i);
            }

            m_editorPlayerEnvParam.m_playerEnvProbe.diffuseFile = m_environment.GetPlayerEnvProbeDiffuse();
            m_editorPlayerEnvParam.m_playerEnvProbe.specularFile = m_environment.GetPlayerEnvProbeSpecular();
            m_editorPlayerEnvParam.m_playerEnvProbe.mixProportion = m_environment.GetPlayerEnvProbeMixProportion();
        }


    }
}
