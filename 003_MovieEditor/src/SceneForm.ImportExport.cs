/*
 * Imports scene objects from JSON text on the clipboard, and exports the selected element as
 * prefab, scene node, kmsc and anchor files; it also provides selection shortcuts for the scene
 * form. The paste handler passes each object to ProcessObject. ProcessObject composes the object's
 * local matrix with its parent's and splits the result into translation, rotation in degrees and
 * scale. It then places a light or actor through PlacementHelper, and the Set...ByString helpers
 * and SetTextureSize copy light settings onto the placed element. The export handlers share
 * saveFileDialog1 and most of them act on the first id in m_listSelectedElements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.SceneEditorFileHelper;
using MovieEditor.ToolForm;
using Newtonsoft.Json.Linq;



namespace MovieEditor
{
    public partial class SceneForm : Form, DataLayer.IView
    {
        /// <summary>
        /// Applies an integer-coded flag from the JSON component to a property: the text must parse
        /// as an Int32, zero gives false and any other value true, e.g. "0" → false, "2" → true. A
        /// missing key leaves the property untouched. Text that is not an integer makes Int32.Parse
        /// throw, which ends a clipboard import in that handler's catch block.
        /// </summary>
        void SetBOOLPorpryByString(JToken com, DataLayer.KObject obj, string strPropertyName, EnumPropertyType ePropertyType)
        {
            string strValue = com[strPropertyName]?.ToString();
            if (strValue != null)
            {
                Int32 nValue = Int32.Parse(strValue);
                DataLayer.PlotDataManager.Instance.ChangeObjectValue(this, obj, ePropertyType, nValue != 0, true, true);
            }
        }

        /// <summary>
        /// Reads a four-element float array in r, g, b, a order, scales each value by 255 and
        /// truncates it to int, then reorders the values into Color.FromArgb's alpha-first argument
        /// list. Example: [1, 0.5, 0, 1] gives r 255, g 127 (127.5 truncated), b 0, a 255.
        /// Components must lie in 0..1, because a scaled value above 255 or below 0 makes FromArgb
        /// throw. A missing key leaves the property as it is.
        /// </summary>
        void SetColorPorpryByString(JToken com, DataLayer.KObject obj, string strPropertyName, EnumPropertyType ePropertyType)
        {
            JToken comColor = com[strPropertyName];
            if (comColor != null)
            {
                float r = float.Parse(comColor[0].ToString()) * 255;
                float g = float.Parse(comColor[1].ToString()) * 255;
                float b = float.Parse(comColor[2].ToString()) * 255;
                float a = float.Parse(comColor[3].ToString()) * 255;
                Color objColor = Color.FromArgb((int)a, (int)r, (int)g, (int)b);
                DataLayer.PlotDataManager.Instance.ChangeObjectValue(this, obj, ePropertyType, objColor, true, true);
            }
        }

        /// <summary>
        /// Turns a texture size in pixels into a mode index. The size is divided by 128, and the
        /// loop counts how many times the quotient can be halved before it reaches 1, which is
        /// floor(log2(size / 128)) for positive sizes. Traced: 128 → 1 → 0, 256 → 2 → 1, 1024 → 8 →
        /// 3, 2048 → 16 → 4, 384 → 3 → 1; any size from 0 to 127 gives 0.
        /// </summary>
        void SetTextureSize(JToken com, DataLayer.KObject obj)
        {
            string strSize = com["PLTextureSize"]?.ToString();
            if (strSize != null)
            {
                int iSize = int.Parse(strSize);
                iSize = iSize / 128;
                int iTimes = 0;
                while (iSize >> 1 != 0)
                {
                    iSize = iSize >> 1;
                    iTimes++;
                }
                // The halving count, not the remaining quotient, is the value stored.
                iSize = iTimes;
                DataLayer.PlotDataManager.Instance.ChangeObjectValue(this, obj, EnumPropertyType.EPT_Light_TextureSizeMode, iSize, true, true);
            }
        }

        /// <summary>
        /// Places one JSON world object and, for groups, its members. The object's 16-value
        /// actorLocalMatrix is multiplied by mParent, so nested groups accumulate their transforms,
        /// and the result is split into scale, rotation and translation for PlacementHelper. The
        /// comEditor templateFile picks the branch: light templates place a light and copy its
        /// settings, template_group.json recurses into its members, and any other template,
        /// including a missing comEditor, loads comRender's actorModel as an actor. comBasic must
        /// be present, or the matrix read throws.
        /// </summary>
        void ProcessObject(JToken obj, System.Numerics.Matrix4x4 mParent)
        {
            Vector3 euler = new Vector3(0, 0, 0);
            JToken comRender = null;
            JToken comEditor = null;
            String strModelPath = String.Empty;

            comRender = obj["comRender"];
            comEditor = obj["comEditor"];
            JToken comBasic = obj["comBasic"];

            if (comEditor != null)
            {
                // Stays empty when there is no comEditor, which sends the object to the default
                // actor branch below.
                strModelPath = comEditor["templateFile"].ToString();
            }

            // Filled in row-major order from the JSON array; entries not provided stay 0, and more
            // than 16 entries would run past the array and throw.
            float[] mArray = new float[16];

            {
                int i = 0;
                foreach (JToken token in comBasic["actorLocalMatrix"].ToList())
                {
                    mArray[i] = float.Parse(token.ToString());
                    i++;
                }
            }
            // mArray[12..14] land in M41..M43, the translation row in System.Numerics' row-vector
            // convention.
            System.Numerics.Matrix4x4 mWorldMatrix = new System.Numerics.Matrix4x4(mArray[0], mArray[1], mArray[2], mArray[3],
                                                                mArray[4], mArray[5], mArray[6], mArray[7],
                                                                mArray[8], mArray[9], mArray[10], mArray[11],
                                                                mArray[12], mArray[13], mArray[14], mArray[15]);
            // Local times parent, in that order, because with row vectors the child's own
            // transform applies first and the parent's after it. At the top level mParent is
            // Identity, so the local matrix is used unchanged.
            mWorldMatrix = mWorldMatrix*mParent;
            System.Numerics.Vector3 Scale = new Vector3();
            System.Numerics.Quaternion Rotation = new System.Numerics.Quaternion();
            System.Numerics.Vector3 Position = new System.Numerics.Vector3();
            // Splits the composed matrix into scale, a rotation quaternion and translation; KMath
            // then turns the rotation into three Euler angles, which the lines below treat as
            // radians.
            System.Numerics.Matrix4x4.Decompose(mWorldMatrix, out Scale, out Rotation, out Position);
            KMath.QuaternionToEuler(Rotation, out euler.X, out euler.Y, out euler.Z);
            
            KTRSValue trsValue = new KTRSValue();
            trsValue.ScaleX = Scale.X;
            trsValue.ScaleY = Scale.Y;
            trsValue.ScaleZ = Scale.Z;
            // Radians to degrees, e.g. π/2 → 90.
            trsValue.RotationX = euler.X*180.0f/(float)Math.PI;
            trsValue.RotationY = euler.Y*180.0f/(float)Math.PI;
            trsValue.RotationZ = euler.Z*180.0f/(float)Math.PI;
            trsValue.TranX = Position.X;
            trsValue.TranY = Position.Y;
            trsValue.TranZ = Position.Z;
            switch (strModelPath)
            {
                case "light/point_light.json":
                    {
                        // Each light case follows the same order: load the light into the
                        // placement hand, place it with the computed transform, then look up the
                        // new element through PlacementHelper.s_uElementID to set its properties.
                        // If that lookup returns null, the light stays placed but keeps the values
                        // it was placed with.
                        JToken comPointLight = obj["comPointLight"];
                        PlacementHelper.LoadPointLightInHand();
                        PlacementHelper.PlaceObjByHand(trsValue);
                        DataLayer.KElement element = DataLayer.PlotDataManager.Instance.GetElement(PlacementHelper.s_uElementID);
                        if (element != null)
                        {
                            SetColorPorpryByString(comPointLight, element.MovieObject, "pointLightDiffuse", EnumPropertyType.EPT_PointLight_Color);
                            SetFloatPorpryByString(comPointLight, element.MovieObject, "pointLightIntensity", EnumPropertyType.EPT_Light_Intensity);
                            SetFloatPorpryByString(comPointLight, element.MovieObject, "pointLightRadius", EnumPropertyType.EPT_PointLight_Radius);
                            //感觉这个参数跟Pointlight的内半径对应
                            SetFloatPorpryByString(comPointLight, element.MovieObject, "PLInnerRadius", EnumPropertyType.EPT_PointLight_InnerRadius);

                            SetFloatPorpryByString(comPointLight, element.MovieObject, "PLIntensityAtten", EnumPropertyType.EPT_Light_IntensityAtten);
                            SetBOOLPorpryByString(comPointLight, element.MovieObject, "PLDynamicShadow", EnumPropertyType.EPT_Light_IsDynamic);
                            SetBOOLPorpryByString(comPointLight, element.MovieObject, "PLCastShadow", EnumPropertyType.EPT_Light_CastShadow);
                            SetFloatPorpryByString(comPointLight, element.MovieObject, "PLStrength", EnumPropertyType.EPT_Light_Strength);
                            SetFloatPorpryByString(comPointLight, element.MovieObject, "PLNearPlane", EnumPropertyType.EPT_Light_NearPlane);
                            SetFloatPorpryByString(comPointLight, element.MovieObject, "PLDepthBias", EnumPropertyType.EPT_Light_DepthBias);
                            SetTextureSize(comPointLight, element.MovieObject);
                        }
                    }
                    break;
                case "light/directional_light.json":
                    {
                        JToken comDirectionalLight = obj["comDirectionalLight"];
                        PlacementHelper.LoadDirectionLightInHand();
                        PlacementHelper.PlaceObjByHand(trsValue);
                        DataLayer.KElement element = DataLayer.PlotDataManager.Instance.GetElement(PlacementHelper.s_uElementID);
                        if (element != null)
                        {
                            // Directional lights reuse the point-light colour and radius property
                            // types for their diffuse colour and outer radius.
                            SetColorPorpryByString(comDirectionalLight, element.MovieObject, "dirLightDiffuse", EnumPropertyType.EPT_PointLight_Color);
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "dirLightIntensity", EnumPropertyType.EPT_Light_Intensity);
                            //OuterLength
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "dirLightOuterLength", EnumPropertyType.EPT_Light_Length);

                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "dirLightOuterRadius", EnumPropertyType.EPT_PointLight_Radius);
                            //一个对应AxialAttenuationStart，一个对应RadialAttenuationStart
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "dirLightInnerLength", EnumPropertyType.EPT_Light_AxialAttenuationStart);
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "dirLightInnerRadius", EnumPropertyType.EPT_Light_RadialAttenuationStart);

                            SetBOOLPorpryByString(comDirectionalLight, element.MovieObject, "DLDynamicShadow", EnumPropertyType.EPT_Light_IsDynamic);
                            SetBOOLPorpryByString(comDirectionalLight, element.MovieObject, "DLCastShadow", EnumPropertyType.EPT_Light_CastShadow);
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "DLStrength", EnumPropertyType.EPT_Light_Strength);
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "DLNearPlane", EnumPropertyType.EPT_Light_NearPlane);
                            SetFloatPorpryByString(comDirectionalLight, element.MovieObject, "DLDepthBias", EnumPropertyType.EPT_Light_DepthBias);
                            SetTextureSize(comDirectionalLight, element.MovieObject);
                        }
                    }
                    break;
                case "light/spot_light.json":
                    {
                        JToken comSpotLight = obj["comSpotLight"];
                        PlacementHelper.LoadSpotLightInHand();
                        PlacementHelper.PlaceObjByHand(trsValue);
                        DataLayer.KElement element = DataLayer.PlotDataManager.Instance.GetElement(PlacementHelper.s_uElementID);
                        if (element != null)
                        {
                            // Spot lights likewise reuse EPT_PointLight_Color; the cone angle goes
                            // to EPT_Light_Culloff and the range to EPT_Light_Length.
                            SetColorPorpryByString(comSpotLight, element.MovieObject, "spotLightDiffuse", EnumPropertyType.EPT_PointLight_Color);
                            SetFloatPorpryByString(comSpotLight, element.MovieObject, "spotLightDiffuseIntensity", EnumPropertyType.EPT_Light_Intensity);
                            SetFloatPorpryByString(comSpotLight, element.MovieObject, "spotLightAngle", EnumPropertyType.EPT_Light_Culloff);
                            SetFloatPorpryByString(comSpotLight, element.MovieObject, "spotLightRange", EnumPropertyType.EPT_Light_Length);
                            SetBOOLPorpryByString(comSpotLight, element.MovieObject, "SLDynamicShadow", EnumPropertyType.EPT_Light_IsDynamic);
                            SetBOOLPorpryByString(comSpotLight, element.MovieObject, "SLCastShadow", EnumPropertyType.EPT_Light_CastShadow);
                            SetFloatPorpryByString(comSpotLight, element.MovieObject, "SLStrength", EnumPropertyType.EPT_Light_Strength);
                            SetFloatPorpryByString(comSpotLight, element.MovieObject, "SLNearPlane", EnumPropertyType.EPT_Light_NearPlane);
                            SetFloatPorpryByString(comSpotLight, element.MovieObject, "SLDepthBias", EnumPropertyType.EPT_Light_DepthBias);
                            SetTextureSize(comSpotLight, element.MovieObject);
                        }
                    }
                    break;
                case "template_group.json":
                    {
                        // Group members are stored as properties named item_0, item_1 and so on
                        // beside a count field, not as a JSON array. The count must be an integer
                        // string, and a missing item makes the recursive call throw. The group
                        // itself places nothing; each member is composed with this group's
                        // mWorldMatrix.
                        JToken comGroup = obj["comGroup"]["elements"];
                        int iElementCount = int.Parse(comGroup["count"].ToString());
                        for (int i = 0; i < iElementCount; i++)
                        {
                            ProcessObject(comGroup[string.Format("item_{0}", i)], mWorldMatrix);
                        }
                    }
                    break;
                case "npc.json":
                    {
                        // The npc, speedtree and particle system templates are handled exactly
                        // like the default case: the actor model path from comRender is loaded and
                        // placed.
                        PlacementHelper.LoadActorInHand(comRender["actorModel"].ToString());
                        PlacementHelper.PlaceObjByHand(trsValue);
                    }
                    break;
                case "speedtree.json":
                    {
                        PlacementHelper.LoadActorInHand(comRender["actorModel"].ToString());
                        PlacementHelper.PlaceObjByHand(trsValue);
                    }
                    break;
                case "particlesystem.json":
                    {
                        PlacementHelper.LoadActorInHand(comRender["actorModel"].ToString());
                        PlacementHelper.PlaceObjByHand(trsValue);
                    }
                    break;
                default:
                    {
                        PlacementHelper.LoadActorInHand(comRender["actorModel"].ToString());
                        PlacementHelper.PlaceObjByHand(trsValue);
                    }
                    break;
            }
        }

        /// <summary>
        /// Pastes objects copied as JSON. The clipboard text must be an object with a worldObjects
        /// member whose values are the world objects. All placements happen between BeginGroup and
        /// EndGroup, and EndGroup sits in finally so the history group closes even when parsing or
        /// placing fails. Any exception shows the unsupported-format message, and objects placed
        /// before the failure are not removed.
        /// </summary>
        private void buttonItem_PasterFromClipbord_Click(object sender, EventArgs e)
        {
            try
            {
                KHistoryManager.Instance.BeginGroup("从剪切板导入");
                // Parse the JSON text
                String strJson = System.Windows.Forms.Clipboard.GetText();
                JToken jtRoot = JObject.Parse(strJson);
                JToken jtObjects = jtRoot["worldObjects"];
                IEnumerable<JToken> jtObjectsList = jtObjects.Children();
                foreach (JToken jt in jtObjectsList)
                {
                    // Each child of worldObjects is a JProperty, and First yields its value, the
                    // object itself, so the property names are ignored.
                    JToken jtObj = jt.First;
                    // Top-level objects start from Identity, so their actorLocalMatrix is taken as
                    // the world transform.
                    ProcessObject(jtObj, System.Numerics.Matrix4x4.Identity);
                }
                // Switches the editor to select mode once every object is placed; an exception
                // skips this line.
                DataLayer.PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("格式不支持!");
            }
            finally
            {
                KHistoryManager.Instance.EndGroup();
            }
        }

        /// <summary>
        /// Saves the first selected element as one or more prefab files plus a .kmsc beside the
        /// first prefab. The 22-slot flag array passed to PrefabFileConverter decides what goes
        /// into each file. The main file sets slots 0, 10, 15 and 16, and slot 11 only when lights
        /// are not saved separately. The optional light and vegetation files each get their own
        /// dialog and their own small flag set. Nothing happens with an empty selection.
        /// </summary>
        private void buttonItem_SaveAsPrefab_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                DataLayer.KElement movieEle = DataLayer.PlotDataManager.Instance.GetElement(m_listSelectedElements[0]);

                #region save prefab

                saveFileDialog1.Filter = "Prefab File (*.prefab)|*.prefab";
                // Each export handler sets RestoreDirectory to true after this check. Only a
                // dialog opened while it is still false starts in EditorLayer.WorkingDir; after
                // any export, later dialogs start with no InitialDirectory.
                if (!saveFileDialog1.RestoreDirectory)
                {
                    saveFileDialog1.InitialDirectory = EditorLayer.WorkingDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = String.Empty;
                }
                saveFileDialog1.FileName = movieEle.MovieObject.Text + ".prefab";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "保存房屋prefab";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strPrefFile = saveFileDialog1.FileName;

                    bool[] defaultTagExport = new bool[22] { true, false, false, false, false, false, false, false, false, false, true, false, false, false, false, true, true, false, false, false, false, false };
                    // When lights go to their own file, slot 11 is cleared here and set in the
                    // light file's flags instead.
                    defaultTagExport[11] = !checkBoxItem_SaveLightSeparate.Checked;
                    // With separate vegetation, the main file is saved with the ".srt" argument;
                    // the separate files always pass an empty string.
                    string strExtent = checkBoxItem_SaveSpeedTreeSeprate.Checked ? ".srt" : "";
                    PrefabFileConverter.SaveElementToPrefableFile(movieEle, saveFileDialog1.FileName, checkBoxItem_PrefabAutoConvert.Checked, defaultTagExport, strExtent);

                    if (checkBoxItem_SaveLightSeparate.Checked)
                    {
                        saveFileDialog1.Title = "保存灯光prefab";
                        saveFileDialog1.FileName = movieEle.MovieObject.Text + ".prefab";
                        saveFileDialog1.InitialDirectory = String.Empty;
                        // Cancelling this dialog skips only the light file; the vegetation file
                        // and the .kmsc below are still written.
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            bool[] defaultTagExportLight = new bool[22];
                            defaultTagExportLight[11] = true;
                            defaultTagExportLight[10] = true;
                            PrefabFileConverter.SaveElementToPrefableFile(movieEle, saveFileDialog1.FileName, checkBoxItem_PrefabAutoConvert.Checked, defaultTagExportLight, "");
                        }
                    }

                    if (checkBoxItem_SaveSpeedTreeSeprate.Checked)
                    {
                        saveFileDialog1.Title = "保存植被prefab";
                        saveFileDialog1.FileName = movieEle.MovieObject.Text + ".prefab";
                        saveFileDialog1.InitialDirectory = String.Empty;
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // The vegetation file uses slots 0 and 10; slot 0 is also set in the
                            // main file.
                            bool[] defaultTagExportSRT = new bool[22];
                            defaultTagExportSRT[0] = true;
                            defaultTagExportSRT[10] = true;
                            PrefabFileConverter.SaveElementToPrefableFile(movieEle, saveFileDialog1.FileName, checkBoxItem_PrefabAutoConvert.Checked, defaultTagExportSRT, "");
                        }
                    }

                    // The .kmsc takes the first prefab's folder and name, not the light or
                    // vegetation path, since strPrefFile was captured before the later dialogs
                    // changed FileName.
                    String strSceneNodePath = Path.ChangeExtension(strPrefFile, ".kmsc");
                    CommandHelper.ExportObjectPlot(movieEle, strSceneNodePath, false, false);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Selects every actor whose EPT_Object_IsCharactor property is true. Elements of other
        /// types are never selected by this handler or the next.
        /// </summary>
        private void buttonItem_SelectCharactor_Click(object sender, EventArgs e)
        {
            List<UInt32> selectIds = new List<UInt32>();
            foreach (DataLayer.KElement element in DataLayer.PlotDataManager.Instance.PlotData.Elements)
            {
                if (element.MovieObject.Type == EnumObjectType.MOT_ACTOR)
                {
                    if ((bool)CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_Object_IsCharactor, 0))
                    {
                        selectIds.Add(element.MovieObject.ID);
                    }
                }
            }
            CommandHelper.SelectedObjs(selectIds, EnumSelectionOption.MSO_DEFAULT);
        }
        /// <summary>
        /// The complement of the handler above, within actors only: it selects actors whose
        /// EPT_Object_IsCharactor is false.
        /// </summary>
        private void buttonItem_SelectNonCharactor_Click(object sender, EventArgs e)
        {
            List<UInt32> selectIds = new List<UInt32>();
            foreach (DataLayer.KElement element in DataLayer.PlotDataManager.Instance.PlotData.Elements)
            {
                if (element.MovieObject.Type == EnumObjectType.MOT_ACTOR)
                {
                    if (!(bool)CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_Object_IsCharactor, 0))
                    {
                        selectIds.Add(element.MovieObject.ID);
                    }
                }
            }
            CommandHelper.SelectedObjs(selectIds, EnumSelectionOption.MSO_DEFAULT);
        }

        /// <summary>
        /// Collects the ids of all elements whose object has the given type and hands them to
        /// CommandHelper.SelectedObjs with MSO_DEFAULT; if none match, an empty list is passed.
        /// Elements without a MovieObject are skipped here, unlike in the two character handlers.
        /// </summary>
        private void SelectObjectByType(EnumObjectType eType)
        {
            List<UInt32> selectIds = new List<UInt32>();
            foreach (DataLayer.KElement element in DataLayer.PlotDataManager.Instance.PlotData.Elements)
            {
                if (element.MovieObject != null && element.MovieObject.Type == eType)
                {
                    selectIds.Add(element.MovieObject.ID);
                }
            }
            CommandHelper.SelectedObjs(selectIds, EnumSelectionOption.MSO_DEFAULT);
        }
        private void buttonItem_SelectDecal_Click(object sender, EventArgs e)
        {
            SelectObjectByType(EnumObjectType.MOT_DECAL);
        }

        private void buttonItem_SelectPointLight_Click(object sender, EventArgs e)
        {
            SelectObjectByType(EnumObjectType.MOT_POINTLIGHT);
        }
        private void buttonItem_SelectDirectionLight_Click(object sender, EventArgs e)
        {
            SelectObjectByType(EnumObjectType.MOT_DIRECTIONALLIGHT);
        }
        private void buttonItem_SelectSpotLight_Click(object sender, EventArgs e)
        {
            SelectObjectByType(EnumObjectType.MOT_SPOTLIGHT);
        }

        /// <summary>
        /// Opens the selection tool window owned by this form, seeded with the first selected
        /// element, or with null when nothing is selected. Show is modeless, so the handler returns
        /// at once.
        /// </summary>
        private void buttonItem_SelectPanel_Click(object sender, EventArgs e)
        {
            DataLayer.KElement element = null;
            if(m_listSelectedElements.Count>0)
            {
                element = DataLayer.PlotDataManager.Instance.GetElement(m_listSelectedElements[0]);
            }
            SelectionToolForm form = new SelectionToolForm(element);
            form.Show(this);
        }

        /// <summary>
        /// Writes the first selected element as a .scenenode, then optional files chosen by
        /// checkboxes: a .kmsc, a .txt list of character model files and an .anchor table of marked
        /// global objects. Each optional file uses the scene node's path and name with its
        /// extension changed by Path.ChangeExtension.
        /// </summary>
        private void buttonItem_ExportSceneNode_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                DataLayer.KElement movieEle = DataLayer.PlotDataManager.Instance.GetElement(m_listSelectedElements[0]);

                #region save scenenode

                saveFileDialog1.Filter = "SceneNode File (*.scenenode)|*.scenenode";
                if (!saveFileDialog1.RestoreDirectory)
                {
                    saveFileDialog1.InitialDirectory = EditorLayer.WorkingDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = String.Empty;
                }
                saveFileDialog1.FileName = movieEle.MovieObject.Text + ".scenenode";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "保存房屋";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strSceneNodePath = saveFileDialog1.FileName;

                    // The third argument is false here; buttonItem_forceSaveSceneNode_Click passes
                    // true.
                    CommandHelper.ExportSceneNode(movieEle, strSceneNodePath, false);

                    //可选保存运行时数据
                    if (checkBoxItem_ExportKMSC.Checked)
                    {
                        String strKmscPath = Path.ChangeExtension(strSceneNodePath, ".kmsc");
                        // Unlike the prefab export, this .kmsc passes true as the third argument
                        // and the layer-export checkbox as the fourth.
                        CommandHelper.ExportObjectPlot(movieEle, strKmscPath, true, checkBoxItem_LayerExport.Checked);
                    }

                    //可选保存地宫模型引用关系和路径记录
                    if (checkBoxItem_ExportMdlInfo.Checked)
                    {
                        //获取场景中所有角色、部件文件信息			
                        List<DataLayer.KElement> allChildEles = new List<DataLayer.KElement>();
                        // Only elements whose EPT_Object_IsCharactor is true count. Redressable
                        // ones contribute the model of each part type from EPT_Body through
                        // EPT_InsetRightHand inclusive, skipping empty names; others contribute
                        // their ResourceName. The Contains checks keep each path once, in
                        // first-seen order, so two characters sharing a body model give one line
                        // for it.
                        PlotDataManager.Instance.GetAllChildElement(movieEle, allChildEles);
                        List<String> lAllActorFiles = new List<string>();
                        foreach (DataLayer.KElement ele in allChildEles)
                        {
                            if ((bool)CommandHelper.GetObjectProperty(ele.MovieObject.ID, EnumPropertyType.EPT_Object_IsCharactor, 0))
                            {
                                if (CommandHelper.GetObjectCanRedress(ele.MovieObject.ID))
                                {
                                    //统计换装状态下的各个部件的模型名
                                    for (int iPartType = (int)(EnumPartType.EPT_Body); iPartType <= (int)(EnumPartType.EPT_InsetRightHand); iPartType++)
                                    {
                                        String modelPath = CommandHelper.GetPartModelName((int)(ele.MovieObject.ID), (EnumPartType)iPartType);
                                        if (!String.IsNullOrEmpty(modelPath))
                                        {
                                            if (!lAllActorFiles.Contains(modelPath))
                                                lAllActorFiles.Add(modelPath);
                                        }
                                    }
                                }
                                else
                                {
                                    String modelPath = ele.MovieObject.ResourceName;
                                    if (!lAllActorFiles.Contains(modelPath))
                                        lAllActorFiles.Add(modelPath);
                                    //统计总体状态的模型名
                                }
                            }
                        }

                        //写入文件
                        using (TextWriter swWriter = new StreamWriter(Path.ChangeExtension(strSceneNodePath, ".txt"), false, Encoding.Default))
                        {
                            // The writer was opened with Encoding.Default and append set to false,
                            // so an earlier .txt of the same name is overwritten; it gets one path
                            // per line.
                            foreach (String path in lAllActorFiles)
                            {
                                swWriter.WriteLine(path);
                            }
                        }
                    }

                    if (checkBoxItem_AnchorPoint.Checked)
                    {
                        String strAnchorNodePath = Path.ChangeExtension(strSceneNodePath, ".anchor");
                        // Six columns created from names only, so they hold strings. The ID column
                        // is a running counter from 0, not the object's id.
                        string[] tableCol = new string[] { "ID", "Name", "DisasterState", "Translation", "Rotation", "Scaling" };
                        DataTable TableData = new DataTable();
                        for (int i = 0; i < 6; i++)
                        {
                            DataColumn column = new DataColumn(tableCol[i]);
                            TableData.Columns.Add(column);
                        }

                        List<DataLayer.KElement> allChildEles = new List<DataLayer.KElement>();
                        PlotDataManager.Instance.GetAllChildElement(movieEle, allChildEles);


                        // The root element's transform; each anchor's transform is converted
                        // against it by Helper.GetLocalTRS before being written.
                        KTRSValue ktrsRoot = CommandHelper.GetObjectProperty(movieEle.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

                        int counter = 0;
                        foreach (DataLayer.KElement ele in allChildEles)
                        {
                            if (ele.MovieObject.Type == EnumObjectType.MOT_GLOBAL)
                            {
                                DataLayer.KObject obj = ele.MovieObject;
                                // Only MOT_GLOBAL children flagged
                                // EPT_GlobalObject_UseForExportAnchorPoint become rows. The
                                // counter advances only when a row is written, so the IDs run 0,
                                // 1, 2 without gaps.
                                if ((bool)obj[EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint])
                                {
                                    int iState = (int)obj[EnumPropertyType.EPT_GlobalObject_AnchorPointState];
                                    DataRow o_row = TableData.NewRow();
                                    o_row[tableCol[0]] = counter++;
                                    o_row[tableCol[1]] = obj[EnumPropertyType.EPT_TEXT] as string;
                                    o_row[tableCol[2]] = iState;
                                    KTRSValue ktrsLocal = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                                    KTRSValue localPos = Helper.GetLocalTRS(ktrsRoot, ktrsLocal);
                                    o_row[tableCol[3]] = String.Format("{0:F4},{1:F4},{2:F4}", localPos.TranX, localPos.TranY, localPos.TranZ);
                                    // Rotation is written in Y, X, Z order, not X, Y, Z, with four
                                    // decimals each, e.g. RotationY 90 with the others 0 gives
                                    // "90.0000,0.0000,0.0000".
                                    o_row[tableCol[4]] = String.Format("{0:F4},{1:F4},{2:F4}", localPos.RotationY, localPos.RotationX, localPos.RotationZ);
                                    o_row[tableCol[5]] = String.Format("{0:F4},{1:F4},{2:F4}", localPos.ScaleX, localPos.ScaleY, localPos.ScaleZ);
                                    TableData.Rows.Add(o_row);
                                }
                            }
                        }

                        ResourcePack.FileHelper.SaveTabFile(strAnchorNodePath, TableData);
                    }


                    #endregion
                }
            }
        }

        /// <summary>
        /// Opens the destruction-bake window, modeless and owned by this form, for the first
        /// element of SelectedElements; it does nothing when the selection is empty.
        /// </summary>
        private void buttonItem_BakeDestruction_Click(object sender, EventArgs e)
        {
            if (this.SelectedElements.Count > 0)
            {
                DestructionBake destForm = new DestructionBake(this.SelectedElements[0]);
                destForm.Show(this);
            }
        }

        /// <summary>
        /// Uses the same dialog flow as the scene-node export but writes only the .scenenode,
        /// passing true as ExportSceneNode's third argument; none of the optional files are
        /// produced.
        /// </summary>
        private void buttonItem_forceSaveSceneNode_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                DataLayer.KElement movieEle = DataLayer.PlotDataManager.Instance.GetElement(m_listSelectedElements[0]);

                #region save scenenode

                saveFileDialog1.Filter = "SceneNode File (*.scenenode)|*.scenenode";
                if (!saveFileDialog1.RestoreDirectory)
                {
                    saveFileDialog1.InitialDirectory = EditorLayer.WorkingDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = String.Empty;
                }
                saveFileDialog1.FileName = movieEle.MovieObject.Text + ".scenenode";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "Save SceneNode";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string strSceneNodePath = saveFileDialog1.FileName;
                    CommandHelper.ExportSceneNode(movieEle, strSceneNodePath, true);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Writes only the .kmsc of the first selected element to a path the user picks, with both
        /// flags false as in the prefab export.
        /// </summary>
        private void buttonItem_forceSaveKmsc_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                DataLayer.KElement movieEle = DataLayer.PlotDataManager.Instance.GetElement(m_listSelectedElements[0]);

                #region save prefab

                saveFileDialog1.Filter = "KMSC File (*.kmsc)|*.kmsc";
                if (!saveFileDialog1.RestoreDirectory)
                {
                    saveFileDialog1.InitialDirectory = EditorLayer.WorkingDir;
                }
                else
                {
                    saveFileDialog1.InitialDirectory = String.Empty;
                }
                saveFileDialog1.FileName = movieEle.MovieObject.Text + ".kmsc";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "Save Kmsc";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String strSceneNodePath = saveFileDialog1.FileName;
                    CommandHelper.ExportObjectPlot(movieEle, strSceneNodePath, false, false);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Writes a scene anchor table plus a .kmsc for each marked group. First, every group in
        /// the plot flagged EPT_GlobalObject_UseForExportSceneAnchorPoint is exported to
        /// &lt;Text&gt;.kmsc in the anchor file's folder and mapped from its id to that path
        /// relative to EditorLayer.WorkingDir. Rows then come from the selected elements, or from
        /// all elements when nothing is selected. Flagged global objects take their Path from their
        /// first GlobalSFX action, and flagged groups take it from the map.
        /// </summary>
        private void buttonItem_ExportSceneAnchor_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Anchor File (*.anchor)|*.anchor";
            if (!saveFileDialog1.RestoreDirectory)
            {
                saveFileDialog1.InitialDirectory = EditorLayer.WorkingDir;
            }
            else
            {
                saveFileDialog1.InitialDirectory = String.Empty;
            }
            // Cleared, so the dialog opens with no suggested name rather than the last exported
            // one.
            saveFileDialog1.FileName = String.Empty;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Save Anchor";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                #region save prefab

                //build group - prefab map
                Dictionary<UInt32, String> groupID2PrefabPath = new Dictionary<UInt32, String>();

                // The group .kmsc files go into the folder of the chosen anchor file.
                String strDir = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                foreach (DataLayer.KElement element in DataLayer.PlotDataManager.Instance.PlotData.Elements)
                {
                    if (element.MovieObject.Type == EnumObjectType.MOT_GROUP && (bool)element.MovieObject[EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint])
                    {
                        String strFileName = element.MovieObject.Text;
                        // The file name is the group's Text, and the relative path is passed
                        // through FileHelper.NormalizeSplitChar before it is stored.
                        String strPath = strDir + "/" + strFileName + ".kmsc";

                        CommandHelper.ExportObjectPlot(element, strPath, false, false);

                        String strRelativeKmsc = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strPath);
                        strRelativeKmsc = FileHelper.NormalizeSplitChar(strRelativeKmsc);
                        // Keyed by object id. The group-row lookup below relies on this map
                        // covering every flagged group; it does, because both places use the same
                        // type-and-flag test and this pass scans all plot elements, not just the
                        // selection.
                        groupID2PrefabPath.Add(element.MovieObject.ID, strRelativeKmsc);
                    }
                }

                string[] tableCol = new string[] { "ID", "Name", "Translation", "Rotation", "Scaling", "Path", "DetailType", "GeneralType" };
                DataTable TableData = new DataTable();
                for (int i = 0; i < 8; i++)
                {
                    DataColumn column = new DataColumn(tableCol[i]);
                    TableData.Columns.Add(column);
                }

                int counter = 0;

                List<KElement> elements = new List<KElement>();
                // Selection order is kept; with nothing selected, the whole plot is used instead.
                foreach (UInt32 id in m_listSelectedElements)
                {
                    elements.Add(DataLayer.PlotDataManager.Instance.GetElement(id));
                }

                if (elements.Count == 0)
                {
                    elements.AddRange(DataLayer.PlotDataManager.Instance.PlotData.Elements);
                }
                foreach (DataLayer.KElement element in elements)
                {

                    if (element.MovieObject.Type == EnumObjectType.MOT_GLOBAL && (bool)element.MovieObject[EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint])
                    {
                        DataLayer.KObject obj = element.MovieObject;
                        DataRow o_row = TableData.NewRow();
                        // IDs count up from 0 across both row kinds in element order. Unlike the
                        // scene-node anchor export, transforms here are the objects' own
                        // EPT_Object_Trans values, not converted against a root, and rotation is
                        // again written Y, X, Z.
                        o_row[tableCol[0]] = counter++;
                        o_row[tableCol[1]] = obj[EnumPropertyType.EPT_TEXT] as string;
                        KTRSValue ktrsLocal = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                        o_row[tableCol[2]] = String.Format("{0:F4},{1:F4},{2:F4}", ktrsLocal.TranX, ktrsLocal.TranY, ktrsLocal.TranZ);
                        o_row[tableCol[3]] = String.Format("{0:F4},{1:F4},{2:F4}", ktrsLocal.RotationY, ktrsLocal.RotationX, ktrsLocal.RotationZ);
                        o_row[tableCol[4]] = String.Format("{0:F4},{1:F4},{2:F4}", ktrsLocal.ScaleX, ktrsLocal.ScaleY, ktrsLocal.ScaleZ);

                        KAction action = null;
                        // Only the first EAT_GlobalSFX action supplies the path; without one, the
                        // Path cell stays DBNull.
                        foreach (KAction act in element.Actions)
                        {
                            if (act.Type == EnumActionType.EAT_GlobalSFX)
                            {
                                action = act;
                                break;
                            }
                        }

                        if (action != null)
                        {
                            string sfxPath = action[EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID] as string;
                            sfxPath = FileHelper.NormalizeSplitChar(sfxPath);
                            o_row[tableCol[5]] = sfxPath;
                        }

                        // DetailType holds the weather type and GeneralType the season type.
                        o_row[tableCol[6]] = obj[EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType];
                        o_row[tableCol[7]] = obj[EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType];

                        TableData.Rows.Add(o_row);
                    }
                    else if (element.MovieObject.Type == EnumObjectType.MOT_GROUP && (bool)element.MovieObject[EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint])
                    {
                        DataLayer.KObject obj = element.MovieObject;
                        DataRow o_row = TableData.NewRow();
                        o_row[tableCol[0]] = counter++;
                        o_row[tableCol[1]] = obj[EnumPropertyType.EPT_TEXT] as string;
                        KTRSValue ktrsLocal = CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                        o_row[tableCol[2]] = String.Format("{0:F4},{1:F4},{2:F4}", ktrsLocal.TranX, ktrsLocal.TranY, ktrsLocal.TranZ);
                        o_row[tableCol[3]] = String.Format("{0:F4},{1:F4},{2:F4}", ktrsLocal.RotationY, ktrsLocal.RotationX, ktrsLocal.RotationZ);
                        o_row[tableCol[4]] = String.Format("{0:F4},{1:F4},{2:F4}", ktrsLocal.ScaleX, ktrsLocal.ScaleY, ktrsLocal.ScaleZ);
                        // Group rows point at the .kmsc written for that group in the first pass.
                        o_row[tableCol[5]] = groupID2PrefabPath[element.MovieObject.ID];

                        o_row[tableCol[6]] = obj[EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType];
                        o_row[tableCol[7]] = obj[EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType];

                        TableData.Rows.Add(o_row);
                    }
                }

                // The table is saved only after every flagged group's .kmsc has been written.
                ResourcePack.FileHelper.SaveTabFile(saveFileDialog1.FileName, TableData);


                #endregion
            }
        }
    }
}
