/*
 * Reads camera spot light settings from a JSON file and applies them to the form. The parsed
 * FOCUS_FACE_ENV_PARAM's CameraLight fields fill two EDITOR_CAMERA_SPOT_LIGHT values, one from the
 * _First fields and one from the _Second fields. Each value is stored in its current-light
 * property and then applied by its own setter, and the view is refreshed last. The form's
 * container components are released on dispose.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CurveDataEditControlLib;
using CurveDataManageWinFormControlLib;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using MovieEditorControllers;
using MovieEditor.Environment;
using EditorControl;
using DevComponents.DotNetBar;
using System.Web;
using Color = System.Drawing.Color;

namespace MovieEditor.Environment
{
    public partial class DynamicActorEnvForm
    {
        /// <summary>
        /// 加载头部光参数
        /// </summary>
        /// <param name="strFileName">json文件名称</param>
        public void LoadActorSpotLightParam(String strFileName)
        {
            // Any exception from opening, parsing or the setters ends up in the message box below.
            // Nothing is rolled back, so if the second light fails, the first stays applied.
            try
            {
                // Disposing the JsonTextReader also closes the wrapped StreamReader by default, so
                // the file is released before the view is refreshed.
                using (JsonTextReader reader = new JsonTextReader(new StreamReader(strFileName, Encoding.Default)))
                {
                    // Moves the reader onto the first token, which Deserialize then reads as the
                    // root object.
                    reader.Read();
                    JsonSerializer serializer = new JsonSerializer();
                    var faceONfSpotLightItem = serializer.Deserialize<FOCUS_FACE_ENV_PARAM>(reader);

                    // The struct is declared without new, so every field must be assigned before
                    // use. A field added to EDITOR_CAMERA_SPOT_LIGHT must also be set here and in
                    // the second block, or the code will not compile.
                    EDITOR_CAMERA_SPOT_LIGHT newOne1;
                    newOne1.enable = faceONfSpotLightItem.CameraLight.FirstCameraSpotLight;
                    newOne1.baseColor = faceONfSpotLightItem.CameraLight.f4BaseColor_First;
                    newOne1.spotLightLength = faceONfSpotLightItem.CameraLight.fSpotLightLength_First;
                    newOne1.rotationMin = faceONfSpotLightItem.CameraLight.fRotationMin_First;
                    // Maximum and minimum intensity come from the fields ending in _Y.
                    newOne1.intensityMax = faceONfSpotLightItem.CameraLight.fIntensityMax_First_Y;
                    newOne1.intensityMin = faceONfSpotLightItem.CameraLight.fIntensityMin_First_Y;
                    // Only an integer flag of exactly 1 gives true. Any other value, such as 2 or
                    // -1, reads as false, and the lines below follow the same rule.
                    newOne1.enableCastShadow = ((faceONfSpotLightItem.CameraLight.bCastShadow_First == 1) ? true : false);

                    newOne1.enableDynamic = faceONfSpotLightItem.CameraLight.bIsDynamic_First == 1;
                    newOne1.castOITShadow = faceONfSpotLightItem.CameraLight.bCastOITShadow_First == 1;
                    newOne1.enableForPlayer = faceONfSpotLightItem.CameraLight.bForPlayer_First == 1;
                    newOne1.enableForScene = faceONfSpotLightItem.CameraLight.bForScene_First == 1;
                    newOne1.enableShadowSharpen = faceONfSpotLightItem.CameraLight.bEnableShadowSharpen_First == 1;
                    newOne1.sourceRadius = faceONfSpotLightItem.CameraLight.fSourceRadius_First;
                    newOne1.textureSize = faceONfSpotLightItem.CameraLight.nTextureSize_First;
                    newOne1.depthBias = faceONfSpotLightItem.CameraLight.fDepthBias_First;
                    newOne1.nearPlane = faceONfSpotLightItem.CameraLight.fNearPlane_First;
                    newOne1.lightShapeLength = faceONfSpotLightItem.CameraLight.spotLightShape_fLength_First;
                    newOne1.lightShapeCutoff = faceONfSpotLightItem.CameraLight.spotLightShape_fCutoff_First;
                    // The property is assigned before the parameterless setter runs, so the setter
                    // sees the newly loaded light if it reads this property.
                    CurCameraSpotLightFirst = newOne1;
                    SetSpotLightFirstParam();

                    // Same mapping as the first light, using the _Second fields. Keep both blocks
                    // in step when fields change.
                    EDITOR_CAMERA_SPOT_LIGHT newOne2;
                    newOne2.enable = faceONfSpotLightItem.CameraLight.SecondCameraSpotLight;
                    newOne2.baseColor = faceONfSpotLightItem.CameraLight.f4BaseColor_Second;
                    newOne2.spotLightLength = faceONfSpotLightItem.CameraLight.fSpotLightLength_Second;
                    newOne2.rotationMin = faceONfSpotLightItem.CameraLight.fRotationMin_Second;
                    newOne2.intensityMax = faceONfSpotLightItem.CameraLight.fIntensityMax_Second_Y;
                    newOne2.intensityMin = faceONfSpotLightItem.CameraLight.fIntensityMin_Second_Y;
                    newOne2.enableCastShadow = ((faceONfSpotLightItem.CameraLight.bCastShadow_Second == 1) ? true : false);
                    newOne2.enableDynamic = faceONfSpotLightItem.CameraLight.bIsDynamic_Second == 1;
                    newOne2.castOITShadow = faceONfSpotLightItem.CameraLight.bCastOITShadow_Second == 1;
                    newOne2.enableForPlayer = faceONfSpotLightItem.CameraLight.bForPlayer_Second == 1;
                    newOne2.enableForScene = faceONfSpotLightItem.CameraLight.bForScene_Second == 1;
                    newOne2.enableShadowSharpen = faceONfSpotLightItem.CameraLight.bEnableShadowSharpen_Second == 1;
                    newOne2.sourceRadius = faceONfSpotLightItem.CameraLight.fSourceRadius_Second;
                    newOne2.textureSize = faceONfSpotLightItem.CameraLight.nTextureSize_Second;
                    newOne2.depthBias = faceONfSpotLightItem.CameraLight.fDepthBias_Second;
                    newOne2.nearPlane = faceONfSpotLightItem.CameraLight.fNearPlane_Second;
                    newOne2.lightShapeLength = faceONfSpotLightItem.CameraLight.spotLightShape_fLength_Second;
                    newOne2.lightShapeCutoff = faceONfSpotLightItem.CameraLight.spotLightShape_fCutoff_Second;
                    CurCameraSpotLightSecond = newOne2;
                    SetSpotLightSecondParam();
                }
                // Runs only after both lights have been applied and the file has been closed. It
                // is skipped when an exception occurs.
                ReFreshView();
            }
            catch (Exception ex)
            {
                // The error is only shown to the user, and the method then returns normally.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no container-managed components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Called whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }
    }
}
