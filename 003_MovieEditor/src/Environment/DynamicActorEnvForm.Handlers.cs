/*
 * Moves values both ways between the actor environment panel and the per-set environment model.
 * SetupActorEnvParamPanel copies the current set into the controls with the update flag raised.
 * Most handlers go through ChangePlayerLight, ChangeDirLight, ChangeSpotLight or ChangeEnvMap:
 * each reads the current value, lets a lambda change one field and pushes the result to
 * m_environment. The state they share is the Cur properties, CurPlayerEnvIndex,
 * m_editorPlayerEnvParam and the m_bNoNeedToUpdateEnv flag. Colour buttons share PickColor, env
 * map sliders and number boxes mirror each other, and both spot lights can be saved as JSON.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using EditorControl;
using MovieEngineCLR;

namespace MovieEditor.Environment
{
    /// <summary>
    /// The control handlers of the actor environment panel. Each one writes the control's value
    /// into the current set of the model and sends it to the engine for that set; none acts while
    /// m_bNoNeedToUpdateEnv is set (the panel is being filled from the model).
    /// </summary>
    public partial class DynamicActorEnvForm
    {
        /// <summary>
        /// Ref delegates let a lambda assign one field of the local copy that ChangeDirLight,
        /// ChangeSpotLight or ChangeEnvMap read from a Cur property. That caller then assigns the
        /// edited copy back.
        /// </summary>
        delegate void DirLightChange(ref EDITOR_CAMERA_DIRLIGHT light);
        delegate void SpotLightChange(ref EDITOR_CAMERA_SPOT_LIGHT light);
        delegate void EnvMapChange(ref EDITOR_PLAYER_ENV_MAP envMap);

        #region fill the controls from the model
        /// <summary>
        /// Model to controls: the set selector, player light, env map, env probe and both spot
        /// lights of the current set.
        /// </summary>
        void SetupActorEnvParamPanel()
        {
            // Setting a control's value fires its changed handler, and the raised flag makes every
            // such handler return at once. The old value is saved and restored rather than
            // cleared, so a caller that already had the flag raised keeps it raised.
            bool bOld = m_bNoNeedToUpdateEnv;
            m_bNoNeedToUpdateEnv = true;

            // The index is applied only when the combo box has that many items. Otherwise the
            // combo keeps its old selection while the rest of the panel shows the current set.
            if ((int)CurPlayerEnvIndex < comboBox_ActorType.Items.Count)
                comboBox_ActorType.SelectedIndex = (int)CurPlayerEnvIndex;

            // The player light is read once and every colour button and intensity box is filled
            // from that copy.
            EDITOR_PLAYER_LIGHT playerLight = CurPlayerLight;
            button_DiffuseColor.BackColor = ToColor(playerLight.diffuse);
            SetNumeric(numericUpDown_DiffuseIntensity, playerLight.diffuseIntensity);
            button_SpecularColor.BackColor = ToColor(playerLight.specular);
            SetNumeric(numericUpDown_SpecularIntensity, playerLight.specularIntensity);
            button_AmbientLightColor.BackColor = ToColor(playerLight.ambientColor);
            SetNumeric(numericUpDown_AmbientLightIntensity, playerLight.ambientIntensity);
            button_SkyLightColor.BackColor = ToColor(playerLight.skyLightColor);
            SetNumeric(numericUpDown_SkyLightIntensity, playerLight.skyLightIntensity);
            button_CommonLightColor.BackColor = ToColor(playerLight.commonLightColor);
            SetNumeric(numericUpDown_CommonLightIntensity, playerLight.commonLightIntensity);

            EDITOR_PLAYER_ENV_MAP envMap = CurPlayerEnvMap;
            SetNumeric(numericUpDown_EnvMapIntensity, envMap.intensity);
            // Sliders hold the value times 100 as an int: an intensity of 1.25 puts the slider at
            // 125, clamped by SetSlider to the slider's range.
            SetSlider(slider_EnvMapIntensity, envMap.intensity * 100);
            SetNumeric(numericUpDown_EnvMapSaturation, envMap.saturation);
            SetSlider(slider_EnvMapSaturation, envMap.saturation * 100);
            SetNumeric(numericUpDown_EnvMapRotationAxisYAngle, envMap.rotationAxisYAngle);
            // The rotation slider is not scaled and holds whole degrees, so 45.6 shows as 46.
            SetSlider(slider_EnvMapRotationAxisYAngle, envMap.rotationAxisYAngle);
            SetNumeric(numericUpDown_EnvMapShadowDarkValue, envMap.shadowDarkValue);
            SetSlider(slider_EnvMapShadowDarkValue, envMap.shadowDarkValue * 100);

            // The probe files and mix are read straight from m_editorPlayerEnvParam, not through a
            // Cur property or CurPlayerEnvIndex.
            textBox_DiffuseEnvProbe.Text = m_editorPlayerEnvParam.m_playerEnvProbe.diffuseFile;
            textBox_SpecularEnvProbe.Text = m_editorPlayerEnvParam.m_playerEnvProbe.specularFile;
            SetNumeric(numericUpDown_EnvProbeMix, m_editorPlayerEnvParam.m_playerEnvProbe.mixProportion);

            EDITOR_CAMERA_SPOT_LIGHT first = CurCameraSpotLightFirst;
            checkBoxX_EnableFirstLight.Checked = first.enable;
            button_BaseColorFirst.BackColor = ToColor(first.baseColor);
            SetNumeric(numericUpDown_SpotLightLengthFirst, first.spotLightLength);
            SetNumeric(numericUpDown_RotationMinFirst, first.rotationMin);
            SetNumeric(numericUpDown_IntensityMaxFirst, first.intensityMax);
            SetNumeric(numericUpDown_IntensityMinFirst, first.intensityMin);
            checkBoxX_CastShadowFirst.Checked = first.enableCastShadow;
            checkBoxX_DynamicFirst.Checked = first.enableDynamic;
            checkBoxX_CastOITShadowFirst.Checked = first.castOITShadow;
            checkBoxX_ForPlayerFirst.Checked = first.enableForPlayer;
            checkBoxX_ForSceneFirst.Checked = first.enableForScene;
            checkBoxX_ShadowSharpenFirst.Checked = first.enableShadowSharpen;
            SetNumeric(numericUpDown_SourceRadiusFirst, first.sourceRadius);
            // The combo holds sizes as text, so the size is looked up by its string. A size
            // missing from the list gives IndexOf -1, which clears the selection.
            comboBox_TextureSizeFirst.SelectedIndex = comboBox_TextureSizeFirst.Items.IndexOf(first.textureSize.ToString());
            SetNumeric(numericUpDown_DepthBiasFirst, first.depthBias);
            SetNumeric(numericUpDown_NearPlaneFirst, first.nearPlane);
            SetNumeric(numericUpDown_LightShapeLengthFirst, first.lightShapeLength);
            SetNumeric(numericUpDown_LightShapeCutoffFirst, first.lightShapeCutoff);

            EDITOR_CAMERA_SPOT_LIGHT second = CurCameraSpotLightSecond;
            checkBoxX_EnableSecondLight.Checked = second.enable;
            button_BaseColorSecond.BackColor = ToColor(second.baseColor);
            SetNumeric(numericUpDown_SpotLightLengthSecond, second.spotLightLength);
            SetNumeric(numericUpDown_RotationMinSecond, second.rotationMin);
            SetNumeric(numericUpDown_IntensityMaxSecond, second.intensityMax);
            SetNumeric(numericUpDown_IntensityMinSecond, second.intensityMin);
            checkBoxX_CastShadowSecond.Checked = second.enableCastShadow;
            checkBoxX_DynamicSecond.Checked = second.enableDynamic;
            checkBoxX_CastOITShadowSecond.Checked = second.castOITShadow;
            checkBoxX_ForPlayerSecond.Checked = second.enableForPlayer;
            checkBoxX_ForSceneSecond.Checked = second.enableForScene;
            checkBoxX_ShadowSharpenSecond.Checked = second.enableShadowSharpen;
            SetNumeric(numericUpDown_SourceRadiusSecond, second.sourceRadius);
            comboBox_TextureSizeSecond.SelectedIndex = comboBox_TextureSizeSecond.Items.IndexOf(second.textureSize.ToString());
            SetNumeric(numericUpDown_DepthBiasSecond, second.depthBias);
            SetNumeric(numericUpDown_NearPlaneSecond, second.nearPlane);
            SetNumeric(numericUpDown_LightShapeLengthSecond, second.lightShapeLength);
            SetNumeric(numericUpDown_LightShapeCutoffSecond, second.lightShapeCutoff);

            // From here control events write to the model and engine again, unless the caller had
            // the flag raised.
            m_bNoNeedToUpdateEnv = bOld;
        }

        /// <summary>
        /// A null colour array shows as white. Otherwise the int from Color2Int is read by
        /// Color.FromArgb as ARGB.
        /// </summary>
        static Color ToColor(float[] color)
        {
            return color == null ? Color.White : Color.FromArgb(KEnvTypeUtil.Color2Int(color));
        }

        /// <summary>
        /// The reverse of ToColor: the button colour's ARGB int goes through Int2Color to give the
        /// float array the model stores.
        /// </summary>
        static float[] ToFloatColor(Color color)
        {
            return KEnvTypeUtil.Int2Color(color.ToArgb());
        }

        /// <summary>A value outside the control's range is clamped to it.</summary>
        static void SetNumeric(NumericUpDown numeric, float fValue)
        {
            // NaN becomes the control's minimum. Other values are first limited to ±7.9e27 because
            // the decimal cast throws OverflowException beyond about 7.92e28, so float infinity
            // becomes 7.9e27 and then the box's maximum.
            decimal value = float.IsNaN(fValue) ? numeric.Minimum : (decimal)Math.Max(-7.9e27, Math.Min(7.9e27, fValue));
            // Assigning a value outside Minimum..Maximum would throw ArgumentOutOfRangeException,
            // so it is clamped first: 150 on a 0..100 box sets 100.
            numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, value));
        }

        static void SetSlider(DevComponents.DotNetBar.Controls.Slider slider, float fValue)
        {
            // Math.Round rounds halves to even, so 12.5 gives 12 and 13.5 gives 14. The result is
            // then clamped to the slider's range.
            int nValue = (int)Math.Round(fValue);
            slider.Value = Math.Max(slider.Minimum, Math.Min(slider.Maximum, nValue));
        }
        #endregion

        #region write to the model and the engine
        void ChangePlayerLight(Action<EDITOR_PLAYER_LIGHT> change)
        {
            // Nothing is written while the panel is being filled from the model.
            if (m_bNoNeedToUpdateEnv)
                return;
            // Unlike the other three helpers this one neither copies nor stores back. The change
            // acts on what CurPlayerLight returns, and CurPlayerLight is read again, converted by
            // Editor2PlayerLightParam, for the engine call with the current set index.
            change(CurPlayerLight);
            m_environment.SetPlayerLightParameters(KEnvTypeUtil.Editor2PlayerLightParam(CurPlayerLight), CurPlayerEnvIndex);
        }

        void ChangeDirLight(DirLightChange change)
        {
            if (m_bNoNeedToUpdateEnv)
                return;
            // The light is copied out, changed through the ref delegate and assigned back so the
            // Cur property's setter stores it. SetDirectionalLightParam then sends it.
            EDITOR_CAMERA_DIRLIGHT light = CurCameraDirLight;
            change(ref light);
            CurCameraDirLight = light;
            SetDirectionalLightParam();
        }

        void ChangeSpotLight(bool bFirst, SpotLightChange change)
        {
            if (m_bNoNeedToUpdateEnv)
                return;
            // bFirst picks which of the two lights is read, stored back and sent by its own
            // Set...Param method.
            EDITOR_CAMERA_SPOT_LIGHT light = bFirst ? CurCameraSpotLightFirst : CurCameraSpotLightSecond;
            change(ref light);
            if (bFirst)
            {
                CurCameraSpotLightFirst = light;
                SetSpotLightFirstParam();
            }
            else
            {
                CurCameraSpotLightSecond = light;
                SetSpotLightSecondParam();
            }
        }

        void ChangeEnvMap(EnvMapChange change)
        {
            if (m_bNoNeedToUpdateEnv)
                return;
            // Same copy, change and store-back order as ChangeDirLight, so the Cur setter sees the
            // edited env map before it is sent.
            EDITOR_PLAYER_ENV_MAP envMap = CurPlayerEnvMap;
            change(ref envMap);
            CurPlayerEnvMap = envMap;
            // All four env map values are sent for the current set on every change, not only the
            // edited one. An angle of 90 degrees reaches the engine as about 1.5708.
            m_environment.SetEnvironmentMapIntensity_Player(envMap.intensity, CurPlayerEnvIndex);
            m_environment.SetEnvironmentMapSaturation_Player(envMap.saturation, CurPlayerEnvIndex);
            // The model keeps degrees, the engine takes radians (as in SetAllPlayerEnvParam).
            m_environment.SetEnvironmentMapRotationAxisYAngle_Player(envMap.rotationAxisYAngle * 3.1415927f / 180.0f, CurPlayerEnvIndex);
            m_environment.SetShadowDarkValueForPlayer(envMap.shadowDarkValue, CurPlayerEnvIndex);
        }

        /// <summary>
        /// One colour picker at a time. The engine follows the picked colour while the picker is
        /// open; on close the button keeps the new colour on OK and the old one otherwise.
        /// </summary>
        void PickColor(Button button, Action<Color> apply)
        {
            // A second click while a picker is open does nothing. The flag is cleared only in
            // FormClosing, so every colour button waits for the open dialog to close.
            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;

            ColorPickerDialog colorPickerDialog = new ColorPickerDialog();
            // Both colours start at the button's colour, so closing without picking applies the
            // same colour again.
            colorPickerDialog.colorOld = button.BackColor;
            colorPickerDialog.colorNew = button.BackColor;
            colorPickerDialog.updateValue();
            // apply runs on every colour change while the dialog is open, writing the model and
            // the engine live. apply always goes through a Change helper, so it honours
            // m_bNoNeedToUpdateEnv.
            colorPickerDialog.AfterColorChangeEvent += delegate (object sender, ColorChangeEventArgs e)
            {
                apply(e.NewColor);
            };
            colorPickerDialog.FormClosing += delegate (object sender, FormClosingEventArgs e)
            {
                // On OK the button takes colorNew, otherwise colorOld. apply then sends that final
                // colour, so a cancelled pick puts the engine back to the starting colour.
                button.BackColor = colorPickerDialog.DialogResult == DialogResult.OK ? colorPickerDialog.colorNew : colorPickerDialog.colorOld;
                apply(button.BackColor);
                m_bIsColorPickerDialogBeingShowed = false;
            };
            // Show is modeless, so this returns at once and the two handlers above do the work
            // later. The dialog is owned by this form.
            colorPickerDialog.Show(this);
        }
        #endregion

        #region set selector and directional light
        private void comboBox_ActorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, which is no set index.
            if (m_bNoNeedToUpdateEnv || comboBox_ActorType.SelectedIndex < 0)
                return;
            // CurPlayerEnvIndex is set before the engine switch and before both panels refill,
            // because SetupActorEnvParamPanel and the engine calls read it.
            CurPlayerEnvIndex = (uint)comboBox_ActorType.SelectedIndex;
            m_environment.SwitchPlayerEnvironment(CurPlayerEnvIndex);
            SetupActorEnvParamPanel();
            SetupDirectionalLightPanel();
        }

        private void checkBoxX_EnableDirectionalLight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdateEnv)
                return;
            EDITOR_CAMERA_DIRLIGHT light = CurCameraDirLight;
            // The directional light stores its enable flag as 1 or 0, while the spot lights'
            // enable is a bool.
            light.enable = checkBoxX_EnableDirectionalLight.Checked ? 1 : 0;
            CurCameraDirLight = light;
            // Unlike ChangeDirLight, this passes CurPlayerEnvIndex to SetDirectionalLightParam. It
            // also enables or disables the rest of the directional light controls to match the
            // box.
            SetDirectionalLightParam(CurPlayerEnvIndex);
            if (checkBoxX_EnableDirectionalLight.Checked)
                EnableDirectionalLightPanel();
            else
                DisableDirectionalLightPanel();
        }

        private void button_BaseColor_Click(object sender, EventArgs e)
        {
            // The picked Color is turned into the model's float array by ToFloatColor inside the
            // ChangeDirLight lambda, once per live change and once on close.
            PickColor(button_BaseColor, delegate (Color c) { ChangeDirLight((ref EDITOR_CAMERA_DIRLIGHT l) => l.baseColor = ToFloatColor(c)); });
        }

        private void numericUpDown_Intensity_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is decimal, and the cast to float keeps only float precision.
            // Each step or typed value resends the whole directional light.
            ChangeDirLight((ref EDITOR_CAMERA_DIRLIGHT l) => l.intensity = (float)numericUpDown_Intensity.Value);
        }

        private void numericUpDown_Radius_ValueChanged(object sender, EventArgs e)
        {
            ChangeDirLight((ref EDITOR_CAMERA_DIRLIGHT l) => l.radius = (float)numericUpDown_Radius.Value);
        }

        private void numericUpDown_Length_ValueChanged(object sender, EventArgs e)
        {
            ChangeDirLight((ref EDITOR_CAMERA_DIRLIGHT l) => l.length = (float)numericUpDown_Length.Value);
        }

        private void numericUpDown_RadialAttenuationStart_ValueChanged(object sender, EventArgs e)
        {
            ChangeDirLight((ref EDITOR_CAMERA_DIRLIGHT l) => l.radialAttenuationStart = (float)numericUpDown_RadialAttenuationStart.Value);
        }

        private void numericUpDown_AxialAttenuationStart_ValueChanged(object sender, EventArgs e)
        {
            ChangeDirLight((ref EDITOR_CAMERA_DIRLIGHT l) => l.axialAttenuationStart = (float)numericUpDown_AxialAttenuationStart.Value);
        }

        /// <summary>The engine reports the first and second camera lights as the two spot lights.</summary>
        private void checkBoxX_EnableCameraLight_First_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnable = checkBoxX_EnableCameraLight_First.Checked;
            // This writes the same enable field as checkBoxX_EnableFirstLight, so either box
            // changes the first spot light. Checked is read into a local so the ref lambda only
            // assigns it.
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enable = bEnable);
        }

        private void checkBoxX_EnableCameraLight_Second_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnable = checkBoxX_EnableCameraLight_Second.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enable = bEnable);
        }

        private void checkBoxX_EnableCameraLight_Third_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdateEnv)
                return;
            // The third camera light has no model field here. Its state goes only to the engine
            // for the current set, and SetupActorEnvParamPanel does not set this box.
            m_environment.EnableCameraLight_Third(checkBoxX_EnableCameraLight_Third.Checked ? 1 : 0, CurPlayerEnvIndex);
        }
        #endregion

        #region player light
        private void button_DiffuseColor_Click(object sender, EventArgs e)
        {
            // Every player light colour and intensity handler goes through ChangePlayerLight,
            // which sends the whole light for the current set on each change.
            PickColor(button_DiffuseColor, delegate (Color c) { ChangePlayerLight(l => l.diffuse = ToFloatColor(c)); });
        }

        private void button_SpecularColor_Click(object sender, EventArgs e)
        {
            PickColor(button_SpecularColor, delegate (Color c) { ChangePlayerLight(l => l.specular = ToFloatColor(c)); });
        }

        private void button_AmbientLightColor_Click(object sender, EventArgs e)
        {
            PickColor(button_AmbientLightColor, delegate (Color c) { ChangePlayerLight(l => l.ambientColor = ToFloatColor(c)); });
        }

        private void button_SkyLightColor_Click(object sender, EventArgs e)
        {
            PickColor(button_SkyLightColor, delegate (Color c) { ChangePlayerLight(l => l.skyLightColor = ToFloatColor(c)); });
        }

        private void button_CommonLightColor_Click(object sender, EventArgs e)
        {
            PickColor(button_CommonLightColor, delegate (Color c) { ChangePlayerLight(l => l.commonLightColor = ToFloatColor(c)); });
        }

        private void numericUpDown_DiffuseIntensity_ValueChanged(object sender, EventArgs e)
        {
            // A ValueChanged fires for each typed or spun value, and each one calls
            // SetPlayerLightParameters.
            ChangePlayerLight(l => l.diffuseIntensity = (float)numericUpDown_DiffuseIntensity.Value);
        }

        private void numericUpDown_SpecularIntensity_ValueChanged(object sender, EventArgs e)
        {
            ChangePlayerLight(l => l.specularIntensity = (float)numericUpDown_SpecularIntensity.Value);
        }

        private void numericUpDown_AmbientLightIntensity_ValueChanged(object sender, EventArgs e)
        {
            ChangePlayerLight(l => l.ambientIntensity = (float)numericUpDown_AmbientLightIntensity.Value);
        }

        private void numericUpDown_SkyLightIntensity_ValueChanged(object sender, EventArgs e)
        {
            ChangePlayerLight(l => l.skyLightIntensity = (float)numericUpDown_SkyLightIntensity.Value);
        }

        private void numericUpDown_CommonLightIntensity_ValueChanged(object sender, EventArgs e)
        {
            ChangePlayerLight(l => l.commonLightIntensity = (float)numericUpDown_CommonLightIntensity.Value);
        }
        #endregion

        #region env map and probe
        // The sliders are the numbers scaled: intensity, saturation and shadow dark value by 100,
        // the rotation angle in whole degrees. A slider sets its number box, which does the rest.
        private void numericUpDown_EnvMapIntensity_ValueChanged(object sender, EventArgs e)
        {
            // The slider follows the box first. Its ValueChanged then finds the rounded values
            // equal and leaves the box alone, which ends the loop. If the slider clamps, for
            // example a box value of 5 against a slider maximum of 300, the slider handler sets
            // the box to 3 and this handler runs again with 3.
            float f = (float)numericUpDown_EnvMapIntensity.Value;
            SetSlider(slider_EnvMapIntensity, f * 100);
            ChangeEnvMap((ref EDITOR_PLAYER_ENV_MAP m) => m.intensity = f);
        }

        private void slider_EnvMapIntensity_ValueChanged(object sender, EventArgs e)
        {
            // Only a slider value that disagrees with the box updates it. Slider 37 against box
            // 0.37 does nothing; slider 40 sets the box to 0.4, whose own handler writes the model
            // and engine.
            if ((int)Math.Round(numericUpDown_EnvMapIntensity.Value * 100) != slider_EnvMapIntensity.Value)
                SetNumeric(numericUpDown_EnvMapIntensity, slider_EnvMapIntensity.Value / 100f);
        }

        private void numericUpDown_EnvMapSaturation_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_EnvMapSaturation.Value;
            SetSlider(slider_EnvMapSaturation, f * 100);
            ChangeEnvMap((ref EDITOR_PLAYER_ENV_MAP m) => m.saturation = f);
        }

        private void slider_EnvMapSaturation_ValueChanged(object sender, EventArgs e)
        {
            if ((int)Math.Round(numericUpDown_EnvMapSaturation.Value * 100) != slider_EnvMapSaturation.Value)
                SetNumeric(numericUpDown_EnvMapSaturation, slider_EnvMapSaturation.Value / 100f);
        }

        private void numericUpDown_EnvMapRotationAxisYAngle_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_EnvMapRotationAxisYAngle.Value;
            SetSlider(slider_EnvMapRotationAxisYAngle, f);
            ChangeEnvMap((ref EDITOR_PLAYER_ENV_MAP m) => m.rotationAxisYAngle = f);
        }

        private void slider_EnvMapRotationAxisYAngle_ValueChanged(object sender, EventArgs e)
        {
            // No scaling for the angle: a box of 45.6 puts the slider at 46, and Math.Round(45.6)
            // equals 46, so the box is left as typed.
            if ((int)Math.Round(numericUpDown_EnvMapRotationAxisYAngle.Value) != slider_EnvMapRotationAxisYAngle.Value)
                SetNumeric(numericUpDown_EnvMapRotationAxisYAngle, slider_EnvMapRotationAxisYAngle.Value);
        }

        private void numericUpDown_EnvMapShadowDarkValue_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_EnvMapShadowDarkValue.Value;
            SetSlider(slider_EnvMapShadowDarkValue, f * 100);
            ChangeEnvMap((ref EDITOR_PLAYER_ENV_MAP m) => m.shadowDarkValue = f);
        }

        private void slider_EnvMapShadowDarkValue_ValueChanged(object sender, EventArgs e)
        {
            // Same rule for the shadow dark value, scaled by 100 like intensity and saturation.
            if ((int)Math.Round(numericUpDown_EnvMapShadowDarkValue.Value * 100) != slider_EnvMapShadowDarkValue.Value)
                SetNumeric(numericUpDown_EnvMapShadowDarkValue, slider_EnvMapShadowDarkValue.Value / 100f);
        }

        /// <summary>Asks for a probe file and returns it relative to the working directory, or null.</summary>
        string SelectEnvProbeFile(string strTitle)
        {
            // The dialog is disposed by the using block after its FileName has been read.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = strTitle;
                openFileDialog.InitialDirectory = EditorLayer.WorkingDir;
                openFileDialog.Filter = "DDS|*.dds|All files|*.*";
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return null;
                string strFile = openFileDialog.FileName;
                // A path under the working directory, compared ignoring case, loses that prefix:
                // WorkingDir followed by env\a.dds is returned as env\a.dds. A path elsewhere is
                // returned whole.
                if (strFile.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
                    strFile = strFile.Substring(EditorLayer.WorkingDir.Length);
                return strFile;
            }
        }

        private void button_DiffuseEnvProbe_Click(object sender, EventArgs e)
        {
            // The dialog title is the label's text. Cancel returns before model, engine or text
            // box are touched.
            string strFile = SelectEnvProbeFile(label1.Text);
            if (strFile == null)
                return;
            // The model, the engine and the text box are updated in that order, with the same
            // relative path in each.
            m_editorPlayerEnvParam.m_playerEnvProbe.diffuseFile = strFile;
            m_environment.SetPlayerEnvProbeDiffuse(strFile);
            textBox_DiffuseEnvProbe.Text = strFile;
        }

        private void button_SpecularEnvProbe_Click(object sender, EventArgs e)
        {
            string strFile = SelectEnvProbeFile(label2.Text);
            if (strFile == null)
                return;
            m_editorPlayerEnvParam.m_playerEnvProbe.specularFile = strFile;
            m_environment.SetPlayerEnvProbeSpecular(strFile);
            textBox_SpecularEnvProbe.Text = strFile;
        }

        private void numericUpDown_EnvProbeMix_ValueChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdateEnv)
                return;
            // The probe mix is stored in m_editorPlayerEnvParam and sent without
            // CurPlayerEnvIndex, unlike the light and env map values.
            m_editorPlayerEnvParam.m_playerEnvProbe.mixProportion = (float)numericUpDown_EnvProbeMix.Value;
            m_environment.SetPlayerEnvProbeMixProportion(m_editorPlayerEnvParam.m_playerEnvProbe.mixProportion);
        }
        #endregion

        #region spot lights
        private void checkBoxX_EnableFirstLight_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_EnableFirstLight.Checked;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enable = b);
        }

        private void checkBoxX_EnableSecondLight_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_EnableSecondLight.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enable = b);
        }

        private void button_BaseColorFirst_Click(object sender, EventArgs e)
        {
            PickColor(button_BaseColorFirst, delegate (Color c) { ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.baseColor = ToFloatColor(c)); });
        }

        private void button_BaseColorSecond_Click(object sender, EventArgs e)
        {
            PickColor(button_BaseColorSecond, delegate (Color c) { ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.baseColor = ToFloatColor(c)); });
        }

        private void numericUpDown_SpotLightLengthFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_SpotLightLengthFirst.Value;
            // Number box values are read into f before the lambda, so the ref delegate only
            // assigns. Each change resends the whole first light through SetSpotLightFirstParam.
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.spotLightLength = f);
        }

        private void numericUpDown_SpotLightLengthSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_SpotLightLengthSecond.Value;
            // The Second handlers mirror the First ones with bFirst false, storing into
            // CurCameraSpotLightSecond and sending with SetSpotLightSecondParam.
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.spotLightLength = f);
        }

        private void numericUpDown_RotationMinFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_RotationMinFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.rotationMin = f);
        }

        private void numericUpDown_RotationMinSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_RotationMinSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.rotationMin = f);
        }

        private void numericUpDown_IntensityMaxFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_IntensityMaxFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.intensityMax = f);
        }

        private void numericUpDown_IntensityMaxSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_IntensityMaxSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.intensityMax = f);
        }

        private void numericUpDown_IntensityMinFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_IntensityMinFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.intensityMin = f);
        }

        private void numericUpDown_IntensityMinSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_IntensityMinSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.intensityMin = f);
        }

        private void checkBoxX_CastShadowFirst_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_CastShadowFirst.Checked;
            // Shadow, dynamic, OIT, player, scene and sharpen boxes store bools in the model.
            // SaveSpotLightParam turns them into 0 or 1.
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableCastShadow = b);
        }

        private void checkBoxX_CastShadowSecond_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_CastShadowSecond.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableCastShadow = b);
        }

        private void checkBoxX_DynamicFirst_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_DynamicFirst.Checked;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableDynamic = b);
        }

        private void checkBoxX_DynamicSecond_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_DynamicSecond.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableDynamic = b);
        }

        private void checkBoxX_CastOITShadowFirst_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_CastOITShadowFirst.Checked;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.castOITShadow = b);
        }

        private void checkBoxX_CastOITShadowSecond_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_CastOITShadowSecond.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.castOITShadow = b);
        }

        private void checkBoxX_ForPlayerFirst_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_ForPlayerFirst.Checked;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableForPlayer = b);
        }

        private void checkBoxX_ForPlayerSecond_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_ForPlayerSecond.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableForPlayer = b);
        }

        private void checkBoxX_ForSceneFirst_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_ForSceneFirst.Checked;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableForScene = b);
        }

        private void checkBoxX_ForSceneSecond_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_ForSceneSecond.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableForScene = b);
        }

        private void checkBoxX_ShadowSharpenFirst_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_ShadowSharpenFirst.Checked;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableShadowSharpen = b);
        }

        private void checkBoxX_ShadowSharpenSecond_CheckedChanged(object sender, EventArgs e)
        {
            bool b = checkBoxX_ShadowSharpenSecond.Checked;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.enableShadowSharpen = b);
        }

        private void numericUpDown_SourceRadiusFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_SourceRadiusFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.sourceRadius = f);
        }

        private void numericUpDown_SourceRadiusSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_SourceRadiusSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.sourceRadius = f);
        }

        /// <summary>The texture size lists hold the sizes themselves.</summary>
        private void comboBox_TextureSizeFirst_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nSize;
            // A null selection, or item text that is not an integer, changes nothing. An item
            // "2048" stores textureSize 2048.
            if (comboBox_TextureSizeFirst.SelectedItem == null || !int.TryParse(comboBox_TextureSizeFirst.SelectedItem.ToString(), out nSize))
                return;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.textureSize = nSize);
        }

        private void comboBox_TextureSizeSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nSize;
            if (comboBox_TextureSizeSecond.SelectedItem == null || !int.TryParse(comboBox_TextureSizeSecond.SelectedItem.ToString(), out nSize))
                return;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.textureSize = nSize);
        }

        private void numericUpDown_DepthBiasFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_DepthBiasFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.depthBias = f);
        }

        private void numericUpDown_DepthBiasSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_DepthBiasSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.depthBias = f);
        }

        private void numericUpDown_NearPlaneFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_NearPlaneFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.nearPlane = f);
        }

        private void numericUpDown_NearPlaneSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_NearPlaneSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.nearPlane = f);
        }

        private void numericUpDown_LightShapeLengthFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_LightShapeLengthFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.lightShapeLength = f);
        }

        private void numericUpDown_LightShapeLengthSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_LightShapeLengthSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.lightShapeLength = f);
        }

        private void numericUpDown_LightShapeCutoffFirst_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_LightShapeCutoffFirst.Value;
            ChangeSpotLight(true, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.lightShapeCutoff = f);
        }

        private void numericUpDown_LightShapeCutoffSecond_ValueChanged(object sender, EventArgs e)
        {
            float f = (float)numericUpDown_LightShapeCutoffSecond.Value;
            ChangeSpotLight(false, (ref EDITOR_CAMERA_SPOT_LIGHT l) => l.lightShapeCutoff = f);
        }
        #endregion

        #region spot light file
        private void button_LoadActorSpotLightParam_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The dialog starts in EditorLayer.SourcesDir, and an empty FileName after OK is
                // treated like Cancel.
                dlg.InitialDirectory = EditorLayer.SourcesDir;
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName == "")
                    return;
                LoadActorSpotLightParam(dlg.FileName);
            }
        }

        private void button_SaveActorSpotLightParam_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.InitialDirectory = EditorLayer.SourcesDir;
                dlg.Filter = "Json Files(*.json)|*.json|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName == "")
                    return;
                // SaveSpotLightParam shows any failure in a message box itself, so this handler
                // needs no try.
                SaveSpotLightParam(dlg.FileName);
            }
        }

        /// <summary>
        /// Writes both spot lights of the current set in the layout LoadActorSpotLightParam reads
        /// (flags as 0 or 1), in the same encoding.
        /// </summary>
        public void SaveSpotLightParam(String strFileName)
        {
            try
            {
                // Both lights are read once before any field is copied, so the file reflects the
                // current set at the moment of saving.
                EDITOR_CAMERA_SPOT_LIGHT first = CurCameraSpotLightFirst;
                EDITOR_CAMERA_SPOT_LIGHT second = CurCameraSpotLightSecond;
                // The JSON root is a FOCUS_FACE_ENV_PARAM whose only field set here is
                // CameraLight. Its other fields are serialized with their default values.
                FOCUS_FACE_ENV_PARAM faceEnvParam = new FOCUS_FACE_ENV_PARAM();
                FOCUS_FACE_CAMERA_LIGHT_ENV_PARAM light = new FOCUS_FACE_CAMERA_LIGHT_ENV_PARAM();

                // enable is copied as it is, while the six flags that follow are written as 1 for
                // true and 0 for false.
                light.FirstCameraSpotLight = first.enable;
                light.f4BaseColor_First = first.baseColor;
                light.fSpotLightLength_First = first.spotLightLength;
                light.fRotationMin_First = first.rotationMin;
                // The model's intensityMax and intensityMin go to the fields with the _Y suffix,
                // for the second light as well.
                light.fIntensityMax_First_Y = first.intensityMax;
                light.fIntensityMin_First_Y = first.intensityMin;
                light.bCastShadow_First = first.enableCastShadow ? 1 : 0;
                light.bIsDynamic_First = first.enableDynamic ? 1 : 0;
                light.bCastOITShadow_First = first.castOITShadow ? 1 : 0;
                light.bForPlayer_First = first.enableForPlayer ? 1 : 0;
                light.bForScene_First = first.enableForScene ? 1 : 0;
                light.bEnableShadowSharpen_First = first.enableShadowSharpen ? 1 : 0;
                light.fSourceRadius_First = first.sourceRadius;
                light.nTextureSize_First = first.textureSize;
                light.fDepthBias_First = first.depthBias;
                light.fNearPlane_First = first.nearPlane;
                light.spotLightShape_fLength_First = first.lightShapeLength;
                light.spotLightShape_fCutoff_First = first.lightShapeCutoff;

                light.SecondCameraSpotLight = second.enable;
                light.f4BaseColor_Second = second.baseColor;
                light.fSpotLightLength_Second = second.spotLightLength;
                light.fRotationMin_Second = second.rotationMin;
                light.fIntensityMax_Second_Y = second.intensityMax;
                light.fIntensityMin_Second_Y = second.intensityMin;
                light.bCastShadow_Second = second.enableCastShadow ? 1 : 0;
                light.bIsDynamic_Second = second.enableDynamic ? 1 : 0;
                light.bCastOITShadow_Second = second.castOITShadow ? 1 : 0;
                light.bForPlayer_Second = second.enableForPlayer ? 1 : 0;
                light.bForScene_Second = second.enableForScene ? 1 : 0;
                light.bEnableShadowSharpen_Second = second.enableShadowSharpen ? 1 : 0;
                light.fSourceRadius_Second = second.sourceRadius;
                light.nTextureSize_Second = second.textureSize;
                light.fDepthBias_Second = second.depthBias;
                light.fNearPlane_Second = second.nearPlane;
                light.spotLightShape_fLength_Second = second.lightShapeLength;
                light.spotLightShape_fCutoff_Second = second.lightShapeCutoff;

                faceEnvParam.CameraLight = light;
                // Formatting.Indented writes one field per line. An existing file at the path is
                // overwritten, and Encoding.Default is the machine's default text encoding.
                File.WriteAllText(strFileName, JsonConvert.SerializeObject(faceEnvParam, Formatting.Indented), Encoding.Default);
            }
            catch (Exception ex)
            {
                // Any exception, from filling, serializing or writing, is shown as its message and
                // not rethrown.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
