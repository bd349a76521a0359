/*
 * Records an actor's face in a batch for the movie editor. It builds a list of RecordData entries
 * from the checked boxes and from fixed camera, light and render settings, places the matching
 * actions on the timeline, and starts recording. The start button checks the selected actor and
 * its body type, then calls PrepareRecordData, which also adds a camera. It then either loads one
 * entry at a time or lays all entries end to end. In per-entry mode the timer sees when playback
 * has stopped, loads the next entry and records again; OnStop and form closing remove the
 * generated actions and the camera.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.DataLayer;
using MovieEditor.Controller;
using MovieEditor.DataSource;
using MovieEngineCLR;

using MovieEditor.History;

namespace MovieEditor.ToolForm
{
    public partial class FaceDataOuputForm : DevComponents.DotNetBar.OfficeForm, IView
    {
        /// <summary>
        /// Index in this array is the body type: GetBodyTypeByDependMdl returns the position of the
        /// first substring found here, and the same index selects the matching path in
        /// s_faceAniPath and s_ActorAniPath, so all three arrays must keep the same order.
        /// </summary>
        private readonly static string[] s_dependMdlSubString = { "f1", "f2", "m1", "m2" };  //和BodyType一致
        /// <summary>
        /// Prefixes for face animation files; a checkbox Tag and ".ani" are appended directly, so
        /// for body type 0 and tag "_eat" the file name becomes "f1_new_face_eat.ani".
        /// </summary>
        private readonly static string[] s_faceAniPath = { "data\\source\\player\\f1\\动作\\face\\f1_new_face", "data\\source\\player\\f2\\动作\\face\\f2_new_face",
                                                          "data\\source\\player\\m1\\动作\\face\\m1_new_face", "data\\source\\player\\m2\\动作\\face\\m2_new_face" }; //和BodyType一致
        /// <summary>
        /// Prefixes for body animation files, joined directly with the checkbox Tag and ".ani", so
        /// the Tag carries the rest of the file name.
        /// </summary>
        private readonly static string[] s_ActorAniPath = { "data\\source\\player\\f1\\动作\\f1", "data\\source\\player\\f2\\动作\\f2",
                                                          "data\\source\\player\\m1\\动作\\m1", "data\\source\\player\\m2\\动作\\m2" };

        /// <summary>
        /// -1 means no supported body type was found; the value is used as an array index, so the
        /// start button refuses to record while it is -1.
        /// </summary>
        private int m_nBodyType = -1;

        /// <summary>
        /// Actor that all generated face, body and custom actions are attached to; null when the
        /// last attached element was not an actor.
        /// </summary>
        private MovieEditor.DataLayer.KElement m_Actor = null;  //换脸训练演员
        /// <summary>
        /// Actions created by SetAllRecordData, one per entry that has a face animation, removed
        /// again by ClearFaceAnimation.
        /// </summary>
        private List<MovieEditor.DataLayer.KAction> m_listFaceAniAction = new List<KAction>();
        /// <summary>
        /// Body animation actions created by SetAllRecordData, removed by ClearActorAnimation.
        /// </summary>
        private List<MovieEditor.DataLayer.KAction> m_listActorAniAction = new List<KAction>();
        /// <summary>
        /// Custom actions created by SetAllRecordData, removed by ClearCustomAction.
        /// </summary>
        private List<MovieEditor.DataLayer.KAction> m_listCustomAction = new List<KAction>();
        /// <summary>
        /// Camera script actions created by SetAllRecordData, one per entry, removed by
        /// ClearCameraAction.
        /// </summary>
        private List<MovieEditor.DataLayer.KAction> m_listCameraAction = new List<KAction>();

        /// <summary>
        /// Camera created by AddCamera for the recording; every camera script action is placed on
        /// it, and RemoveCamera sets it back to null.
        /// </summary>
        private KElement m_AddedCamera = null;
        /// <summary>
        /// Shared camera data source from the camera controller; AddCamera sets its Near value to 1
        /// before creating the camera.
        /// </summary>
        private KCameraDataSource m_CameraDataSource = null;

        /// <summary>
        /// Entries rebuilt by PrepareRecordData on each start; each entry becomes one timeline
        /// segment.
        /// </summary>
        private List<RecordData> m_listRecordData = new List<RecordData>();
        /// <summary>
        /// Running end frame for AddYawAround, AddPitchAround and the fixed-angle camera helpers;
        /// each helper starts its action here and then advances it, and RemoveCamera resets it to
        /// 0.
        /// </summary>
        private int m_nTotalRecordFrame = 0;
        /// <summary>
        /// True from a successful start until OnStop; the timer only acts while it is set.
        /// </summary>
        private bool m_InRecording = false;

        //===========当前录制数据=====================
        private KAction m_CurFaceAniAction = null;
        /// <summary>
        /// In per-entry mode, SetCurrentRecordData keeps the single action it created in this field
        /// and the three below so the Clear methods can remove them before the next entry.
        /// </summary>
        private KAction m_CurActorAniAction = null;
        private KAction m_CurCustomAction = null;
        private KAction m_CurCameraAction = null;
        /// <summary>
        /// Entry being recorded in per-entry mode; the timer advances it after each finished take.
        /// </summary>
        private int m_nCurrentRecordIndex = 0;
               
        //========录制数据==================================

        private struct CameraParam
        {
            /// <summary>
            /// Heading angle in degrees, passed to AngleToPolarVector as fHeadingAngle and clamped
            /// there to [-180, 180].
            /// </summary>
            public float fLongitude;
            /// <summary>
            /// Altitude angle in degrees, clamped in AngleToPolarVector to just inside ±90.
            /// </summary>
            public float fLatitude;
            /// <summary>
            /// Passed to the camera script as its "Axis" value after a cast to float; the prepared
            /// entries use 1 for the sweeping shots and leave it 0 elsewhere.
            /// </summary>
            public int nRotationAix;
            /// <summary>
            /// Start and end of the script's rotation in degrees; the sweeping entries go from 90
            /// to -90, and the others keep the default 0 for both.
            /// </summary>
            public float fRotationAngleBegin;
            public float fRotationAngleEnd;
            /// <summary>
            /// When true, the camera action length is the longest of the entry's face, body and
            /// custom actions; when false, fCameraLength is used instead.
            /// </summary>
            public bool bUseAniLength;          //是否使用动作长度为摄像机动作长度
            /// <summary>
            /// Used only when bUseAniLength is false; in SetAllRecordData it also sets how far the
            /// next entry's start frame moves.
            /// </summary>
            public float fCameraLength;//摄像机动作长度

        };

        /// <summary>
        /// Scene lighting applied before recording; the two intensity fields below it are each
        /// written to indices 0 and 1 of their engine light.
        /// </summary>
        private struct LightParam
        {
            public float fSunLightDirX;
            public float fSunLightDirY;
            public float fSunLightDirZ;

            public float fSunLightDiffuseIntensity;
            public float fPlayerLightDiffuseIntensity;
            public float fCameraLightIntensity;
        };

        /// <summary>
        /// Post-processing settings; holds only the effect name passed to SetCurrentEffect.
        /// </summary>
        private struct RCParam
        {
            public string strEffectName;
        };

        /// <summary>
        /// Scene view options written through CommandHelper.SetEditorProperty; nBackGroundColor
        /// holds a Color.ToArgb value.
        /// </summary>
        private struct SceneViewRenderOption
        {
            public bool bRenderBackGround;
            public int nBackGroundColor;
            public bool bRenderEnvCubeMap;
            public bool bRenderTerrian;
            public bool bRenderWater;
        }

        /// <summary>
        /// One recording segment: an output suffix, up to three animation sources and the scene
        /// settings. A null or empty animation string means that kind of action is not added.
        /// </summary>
        private struct RecordData
        {
            public string strOutputName;
            public string strFaceAni;
            public string strActorAni;
            public string strCustomAction;
            public LightParam lightParam;
            public CameraParam cameraParam;
            public RCParam rcParam;
            public SceneViewRenderOption renderOption;
        };

        //========录制数据==================================

        public FaceDataOuputForm()
        {
            // The first selected element, if any, is attached at once, so the form opens already
            // bound to an actor.
            InitializeComponent();
            if (EditorLayer.MainFrm.SelectedElements.Count > 0)
            {
                AttachActor(EditorLayer.MainFrm.SelectedElements[0]);
            }
            // Selection changes after this point come through UpdateView, which only works once
            // Shown has registered the form as a view.
            m_CameraDataSource = CameraController.Instance.CameraDataSource;
        }

        //MVC------------------------------------------------
        public void UpdateView(object sender, PlotEventArg e)
        {
            // Events this form caused itself are ignored; its own ChangeActionValue and
            // ChangeTimeShaft calls pass this as the sender.
            if (sender == this)
                return;
            // Errors are shown in a message box, so an exception while attaching an actor does not
            // escape into the view dispatcher.
            try
            {
                if (e.EventId == MovieEditor.DataLayer.ViewEventId.ElementsSelected)
                {
                    // Only selection events are handled; every other event id is ignored.
                    OnElementSelected(e);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("FaceDataOutputForm::UpdateView : " + ex.Message);
            }
        }

        /// <summary>
        /// Attaches the first element of a selection event; an empty selection leaves the current
        /// actor unchanged.
        /// </summary>
        private void OnElementSelected(PlotEventArg e)
        {
            // Param1 is tested with is before the as cast, so a different parameter type is
            // ignored rather than dereferenced as null.
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam oInfo = e.Param1 as ElementsSelectedParam;
                if (oInfo.listSelectElements.Count < 1)
                    return;
                UInt32 uID = oInfo.listSelectElements[0];
                KElement element = PlotDataManager.Instance.GetElement(uID);
                AttachActor(element);
            }
        }

        /// <summary>
        /// Checks the substrings in array order and returns the first match, so the order of
        /// s_dependMdlSubString decides ties. For example a template path containing "m2" but none
        /// of "f1", "f2" or "m1" gives 3, and a path containing none gives -1.
        /// </summary>
        private int GetBodyTypeByDependMdl(string strDependMdl)
        {
            for( int i=0; i<s_dependMdlSubString.Length;i++ )
            {
                if (strDependMdl.Contains(s_dependMdlSubString[i]))
                   return i;
            }
            return -1;
        }

        /// <summary>
        /// Binds the form to an actor and works out its body type from the actor's template model
        /// property. For a non-actor element it only clears m_Actor and shows a null title, leaving
        /// the existing actions and m_nBodyType untouched.
        /// </summary>
        private void AttachActor(KElement element)
        {
            if (element.MovieObject.Type != EnumObjectType.MOT_ACTOR)
            {
                m_Actor = null;
                this.Text = "当前选择角色 null";
                return;
            }
            // Generated actions belong to the previous actor, so they are removed before m_Actor
            // is replaced.
            ClearAllAction();
            m_Actor = element;
            string strBindDependMDL = CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID,  EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0) as string;
            m_nBodyType = GetBodyTypeByDependMdl(strBindDependMDL);
            this.Text = "当前选择角色"+ m_Actor.MovieObject.ResourceName;
        }

        /// <summary>
        /// Builds a camera script from the orbit-around-face Lua file under the startup Scripts
        /// folder, with "LookAt Obj" set to the current actor's ID. Callers then fill in axis,
        /// direction and rotation values, so m_Actor must be set first.
        /// </summary>
        private KScript GetScript()
        {
            string strPath = EditorLayer.m_StartupPath + "\\Scripts\\action\\Camera\\MovieActionCameraRotateAroundFace.lua";
            KScript script = new KScript();
            script.AttchLuaFile(strPath);
            script["LookAt Obj"] = (float)m_Actor.ID;   
            return script;
        }

        /// <summary>
        /// Adds one camera script action on m_AddedCamera for a CameraParam, starting at
        /// nStartFrame. The initial direction is the negated vector from AngleToPolarVector, so
        /// longitude 0 and latitude 0, which give (0, 0, 1), become Init Dir (0, 0, -1). Returns
        /// null after a message when no camera has been added.
        /// </summary>
        private KAction AddCameraScriptAction(CameraParam param, int nStartFrame, float fActionLength )
        {
            if (m_AddedCamera == null)
            {
                MessageBox.Show("未添加摄像机!");
                return null;
            }
            float3 vDir = new float3();
            AngleToPolarVector(ref vDir, param.fLongitude, param.fLatitude);                        
            KScript script = GetScript();
            script["Axis"] = (float)param.nRotationAix; 
            script["Init Dir X"] = -vDir.x;  
            script["Init Dir Y"] = -vDir.y; 
            script["Init Dir Z"] = -vDir.z;
            script["Rotation Angle Begin"] = param.fRotationAngleBegin;
            script["Rotation Angle End"] = param.fRotationAngleEnd;
            KAction action = ActionController.Instance.AddActionScript(m_AddedCamera.ID, script, System.Guid.Empty);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionStartFrame, (object)nStartFrame, true, false, true);
            // With bUseAniLength false the passed animation length is replaced, so a sweep entry
            // with fCameraLength 360 always gets a 360 frame action.
            if( !param.bUseAniLength )
               fActionLength = param.fCameraLength;
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionLength, (object)fActionLength, true, false, true);
            return action;
        }

        /// <summary>
        /// Adds a rotating camera script action on m_AddedCamera with the given axis and begin and
        /// end angles, at a given start frame and length, and returns it.
        /// </summary>
        private KAction AddRotationScriptAction(float Axis, float RotationAngleBegin, float RotationAngleEnd, int nStartFrame, float fActionLength)
        {           
            KScript script = GetScript();
            script["Axis"] = Axis;         
            script["Rotation Angle Begin"] = RotationAngleBegin;
            script["Rotation Angle End"] = RotationAngleEnd;
            KAction action = ActionController.Instance.AddActionScript(m_AddedCamera.ID, script, System.Guid.Empty);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionStartFrame, (object)nStartFrame, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionLength, (object)fActionLength, true, false, true);
            return action;
        }

        //Yaw Around    摄像机绕主轴旋转，从右侧135度旋转到左侧-135度
        private void AddYawAround()
        {
            // Sweeps from 135 to -135 degrees about axis 1, starting at the current end frame,
            // then moves the end frame on by 270: from 0 the action covers frames 0 to 270 and the
            // next helper starts at 270.
            AddRotationScriptAction(1, 135, -135, m_nTotalRecordFrame, 270);
            m_nTotalRecordFrame += 270;
        }

        //Pitch Around    
        private void AddPitchAround()
        {
            // Sweeps 45 to -45 degrees about axis 0 for 180 frames and moves the end frame on by
            // 180.
            AddRotationScriptAction(0, 45, -45, m_nTotalRecordFrame, 180);
            m_nTotalRecordFrame += 180;
        }

        /// <summary>
        /// Adds a camera script action with fixed initial angles and begin and end rotation both 0,
        /// so the script has no rotation range, at a given start frame and length.
        /// </summary>
        private KAction AddFixScriptAction( float fInitAngleX, float fInitAngleY, float fInitAngleZ, int nStartFrame, float fActionLength )
        {
            KScript script = GetScript();
            script["Init Angle X"] = fInitAngleX;
            script["Init Angle Y"] = fInitAngleY;
            script["Init Angle Z"] = fInitAngleZ;
            script["Rotation Angle Begin"] = 0;
            script["Rotation Angle End"] = 0;
            KAction action = ActionController.Instance.AddActionScript(m_AddedCamera.ID, script, System.Guid.Empty);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionStartFrame, (object)nStartFrame, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionLength, (object)fActionLength, true, false, true);
            return action;
        }

        /// <summary>
        /// Each of these three helpers adds a 100 frame fixed-angle action at m_nTotalRecordFrame
        /// and then moves it on by 100; they differ only in Init Angle Y (0, 15 or -15).
        /// </summary>
        private void AddForntCamera()
        {
            AddFixScriptAction(0, 0, 0, m_nTotalRecordFrame, 100);
            m_nTotalRecordFrame += 100;
        }

        private void AddLeftSideCamera()
        {
            AddFixScriptAction(0, 15, 0, m_nTotalRecordFrame, 100);
            m_nTotalRecordFrame += 100;
        }

        private void AddRightSideCamera()
        {
            AddFixScriptAction(0, -15, 0, m_nTotalRecordFrame, 100);
            m_nTotalRecordFrame += 100;
        }

        /// <summary>
        /// Loads one entry for per-entry recording. It removes the previous actions, sets the
        /// output folder suffix, adds the entry's face, body and custom actions at frame 0, and
        /// adds a camera action covering the longest of them. It then applies the entry's light,
        /// effect and render settings.
        /// </summary>
        private void SetCurrentRecordData(int nCurrentRecordIndex)
        {
            try
            {
                // Returning here happens before history is disabled, so the history state is left
                // as it was.
                if (m_Actor == null)
                    return;
                // The index is not range-checked here; a bad index throws, and the catch below
                // reports it.
                RecordData recordData = m_listRecordData[nCurrentRecordIndex];

                KHistoryManager.Instance.Enable = false;

                // Removes the previous entry's actions, so each take holds only this entry's
                // actions on the timeline.
                ClearAllAction();

                // Each entry's own output suffix gives every take its own output folder.
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirSuffix, recordData.strOutputName);
               
                string strFaceAni = recordData.strFaceAni;
                if (!string.IsNullOrEmpty(strFaceAni))
                {                    
                    m_CurFaceAniAction = ActionController.Instance.AddActionNewFaceAnimation(m_Actor, strFaceAni, 0);
                }
                
                string strActorAni = recordData.strActorAni;
                if (!string.IsNullOrEmpty(strActorAni) )
                {  
                    m_CurActorAniAction = ActionController.Instance.AddActorAnimation(m_Actor, strActorAni, 0);
                }

                string strCustomAction = recordData.strCustomAction;
                if (!string.IsNullOrEmpty(strCustomAction))
                {
                    m_CurCustomAction = ActionController.Instance.AddCustomAction(m_Actor, strCustomAction, 0);
                }

                // The longest of the three actions sets the camera length when bUseAniLength is
                // true. For example, face 120 and body 200 frames give 200.
                float fTotalActionLength = 0;
                if (m_CurFaceAniAction != null && m_CurFaceAniAction.Length > fTotalActionLength)
                    fTotalActionLength = m_CurFaceAniAction.Length;
                if (m_CurActorAniAction != null && m_CurActorAniAction.Length > fTotalActionLength)
                    fTotalActionLength = m_CurActorAniAction.Length;
                if (m_CurCustomAction != null && m_CurCustomAction.Length > fTotalActionLength)
                    fTotalActionLength = m_CurCustomAction.Length;

                // Start frame 0 matches the three actions above, which also start at 0.
                m_CurCameraAction = AddCameraScriptAction(recordData.cameraParam, 0, fTotalActionLength);              

                //场景设置                                
                EngineLayer.environment.SetDirection_SunLight(recordData.lightParam.fSunLightDirX, recordData.lightParam.fSunLightDirY, recordData.lightParam.fSunLightDirZ);
                // The player light and environment light intensities are each written to indices 0
                // and 1 with the same value.
                EngineLayer.environment.SetDiffuseIntensity_SunLight(recordData.lightParam.fSunLightDiffuseIntensity);                                                
                EngineLayer.environment.SetDiffuseIntensity_PlayerLight(recordData.lightParam.fPlayerLightDiffuseIntensity, 0);
                EngineLayer.environment.SetDiffuseIntensity_PlayerLight(recordData.lightParam.fPlayerLightDiffuseIntensity, 1);
                EngineLayer.environment.SetEnvDirectionalLight_Intensity(recordData.lightParam.fCameraLightIntensity, 0);
                EngineLayer.environment.SetEnvDirectionalLight_Intensity(recordData.lightParam.fCameraLightIntensity, 1);

                //设置后处理
                GARLATIXAttributeOperator.Instance.SetCurrentEffect(recordData.rcParam.strEffectName);

                //设置场景渲染参数
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround, recordData.renderOption.bRenderBackGround);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap, recordData.renderOption.bRenderEnvCubeMap);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, recordData.renderOption.nBackGroundColor);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_WATER, recordData.renderOption.bRenderWater);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TERRAIN, recordData.renderOption.bRenderTerrian);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("FaceDataOutputForm:SetCurrentRecordData() "+ e.Message);
            }          
            // Outside the try, so history is turned back on even after an exception has been
            // reported.
            KHistoryManager.Instance.Enable = true;
        }


        /// <summary>
        /// Lays all entries end to end on one timeline for a single recording into one output
        /// folder named after the body type. Each entry starts where the previous one ended, and
        /// only the first entry's scene settings are applied. Callers must have a valid
        /// m_nBodyType, because it indexes s_dependMdlSubString.
        /// </summary>
        private void SetAllRecordData()
        {
            KHistoryManager.Instance.Enable = false;
            ClearAllAction();
            string strMdl = s_dependMdlSubString[m_nBodyType] ;
            // For body type 0 the suffix starts with "_f1_".
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_OutputDirSuffix, "_" + strMdl + "_换脸训练数据");
            // Running start frame. Each entry moves it by its animation length or by its fixed
            // camera length, depending on bUseAniLength.
            int nStartFrame = 0;
            for (int i = 0; i < m_listRecordData.Count; i++)
            {
                RecordData recordData = m_listRecordData[i];
                KAction FaceAniAction = null;
                KAction ActorAniAction = null;
                KAction CustomAction = null;
                KAction CameraAction = null;
                string strFaceAni = recordData.strFaceAni;
                if (!string.IsNullOrEmpty(strFaceAni))
                {
                    FaceAniAction = ActionController.Instance.AddActionNewFaceAnimation(m_Actor, strFaceAni, nStartFrame);
                    // Face animations longer than 100 frames are set to 100 frames, so one long
                    // expression does not fill the joined timeline.
                    if (FaceAniAction.Length > 100)
                    {
                         PlotDataManager.Instance.ChangeActionValue(this, FaceAniAction.ID, EnumPropertyType.EPT_ActionLength, (object)100f, true, false, true);
                    }
                }

                string strActorAni = recordData.strActorAni;
                if (!string.IsNullOrEmpty(strActorAni))
                {
                    ActorAniAction = ActionController.Instance.AddActorAnimation(m_Actor, strActorAni, nStartFrame);
                }


                string strCustomAction = recordData.strCustomAction;
                if (!string.IsNullOrEmpty(strCustomAction))
                {
                    CustomAction = ActionController.Instance.AddCustomAction(m_Actor, strCustomAction, nStartFrame);
                }

                float fTotalActionLength = 0;
                if (FaceAniAction != null)
                {
                    if (FaceAniAction.Length > fTotalActionLength)
                        fTotalActionLength = FaceAniAction.Length;
                    m_listFaceAniAction.Add(FaceAniAction);
                }
                if (ActorAniAction != null)
                {
                    if (ActorAniAction.Length > fTotalActionLength)
                        fTotalActionLength = ActorAniAction.Length;
                    m_listActorAniAction.Add(ActorAniAction);
                }
                if (CustomAction != null)
                {
                    if (CustomAction.Length > fTotalActionLength)
                        fTotalActionLength = CustomAction.Length;
                    m_listCustomAction.Add(CustomAction);
                }

                // Camera action for this entry, starting at the same frame as the entry's
                // animations.
                CameraAction = AddCameraScriptAction(recordData.cameraParam, nStartFrame, fTotalActionLength);
                m_listCameraAction.Add(CameraAction);
                // Advances the start frame by the length the camera action was given. The three
                // sweep entries add 360 each, so the first animation entry starts at frame 1080.
                if (recordData.cameraParam.bUseAniLength)
                {
                    nStartFrame += (int)fTotalActionLength;
                }
                else
                {
                    nStartFrame += (int)recordData.cameraParam.fCameraLength;
                }
                // PrepareRecordData gives every entry the same light, effect and render values, so
                // applying them once from the first entry is enough.
                if (i == 0)
                {
                    //场景设置                                
                    EngineLayer.environment.SetDirection_SunLight(recordData.lightParam.fSunLightDirX, recordData.lightParam.fSunLightDirY, recordData.lightParam.fSunLightDirZ);
                    EngineLayer.environment.SetDiffuseIntensity_SunLight(recordData.lightParam.fSunLightDiffuseIntensity);
                    EngineLayer.environment.SetDiffuseIntensity_PlayerLight(recordData.lightParam.fPlayerLightDiffuseIntensity, 0);
                    EngineLayer.environment.SetDiffuseIntensity_PlayerLight(recordData.lightParam.fPlayerLightDiffuseIntensity, 1);
                    EngineLayer.environment.SetEnvDirectionalLight_Intensity(recordData.lightParam.fCameraLightIntensity, 0);
                    EngineLayer.environment.SetEnvDirectionalLight_Intensity(recordData.lightParam.fCameraLightIntensity, 1);
                   
                    //设置后处理
                     GARLATIXAttributeOperator.Instance.SetCurrentEffect(recordData.rcParam.strEffectName);

                    //设置场景渲染参数
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround, recordData.renderOption.bRenderBackGround);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap, recordData.renderOption.bRenderEnvCubeMap);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, recordData.renderOption.nBackGroundColor);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_WATER, recordData.renderOption.bRenderWater);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TERRAIN, recordData.renderOption.bRenderTerrian);
                }
            }
            // Turns history back on; unlike SetCurrentRecordData there is no try here, so an
            // exception leaves it disabled.
            KHistoryManager.Instance.Enable = true;
        }

        /// <summary>
        /// Removes the current single face action, if any, and every action in m_listFaceAniAction
        /// through PlotDataManager. The three Clear methods below follow the same pattern for their
        /// own action kind.
        /// </summary>
        private void ClearFaceAnimation()
        {
            if (m_CurFaceAniAction != null)
            {
                PlotDataManager.Instance.RemoveAction(m_CurFaceAniAction.ID, this);
                m_CurFaceAniAction = null;
            }
            foreach (KAction action in m_listFaceAniAction)
            {
                PlotDataManager.Instance.RemoveAction(action.ID, this);
            }
        }

        private void ClearActorAnimation()
        {
            if (m_CurActorAniAction != null)
            {
                PlotDataManager.Instance.RemoveAction(m_CurActorAniAction.ID, this);
                m_CurActorAniAction = null;
            }
            foreach (KAction action in m_listActorAniAction)
            {
                PlotDataManager.Instance.RemoveAction(action.ID, this);
            }
        }

        private void ClearCustomAction()
        {
            if (m_CurCustomAction != null)
            {
                PlotDataManager.Instance.RemoveAction(m_CurCustomAction.ID, this);
                m_CurCustomAction = null;
            }
            foreach (KAction action in m_listCustomAction)
            {
                PlotDataManager.Instance.RemoveAction(action.ID, this);
            }
        }

        private void ClearCameraAction()
        {
            if (m_CurCameraAction != null)
            {
                PlotDataManager.Instance.RemoveAction(m_CurCameraAction.ID, this);
                m_CurCameraAction = null;
            }
            foreach (KAction action in m_listCameraAction)
            {
                PlotDataManager.Instance.RemoveAction(action.ID, this);
            }
        }

        /// <summary>
        /// Saves and restores the history state instead of forcing it on, so it can be called from
        /// methods that have already disabled history without turning it back on early.
        /// </summary>
        private void ClearAllAction()
        {
            bool bOldEnable = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;
            ClearFaceAnimation();
            ClearActorAnimation();
            ClearCustomAction();
            ClearCameraAction();
            KHistoryManager.Instance.Enable = bOldEnable;
        }

        /// <summary>
        /// Creates a camera through the camera controller and makes it the active camera, so
        /// recording uses the view of the camera that the script actions drive.
        /// </summary>
        private void AddCamera()
        {
            KHistoryManager.Instance.Enable = false;
            m_CameraDataSource.Near = 1;
            m_AddedCamera = CameraController.Instance.AddCamera("");
            CameraController.Instance.SetActiveCamera(m_AddedCamera);
            KHistoryManager.Instance.Enable = true;
        }

        /// <summary>
        /// Deletes the recording camera and resets m_nTotalRecordFrame; with no camera it does
        /// nothing besides switching history off and on.
        /// </summary>
        private void RemoveCamera()
        {
            KHistoryManager.Instance.Enable = false;
            if (m_AddedCamera != null)
            {
                CameraController.Instance.RemoveCamera(m_AddedCamera);
                m_AddedCamera = null;
                m_nTotalRecordFrame = 0;
            }
            KHistoryManager.Instance.Enable = true;
        }

        /// <summary>
        /// Float pi and pi/2, used to convert degrees to radians and to turn angles into spherical
        /// coordinates.
        /// </summary>
        private const float XM_PI = 3.141592654f;
        private const float XM_PIDIV2 = 1.570796327f;          

        /// <summary>
        /// Turns a heading and an altitude angle in degrees into a unit direction. Heading is
        /// clamped to [-180, 180] and altitude to [-89.9, 89.9], so the vector never becomes
        /// exactly vertical. The spherical y and z are swapped when writing the result. Heading 0
        /// and altitude 0 give (0, 0, 1); heading 90 and altitude 0 give (1, 0, 0).
        /// </summary>
        private void AngleToPolarVector( ref float3 f3Result, float fHeadingAngle, float fAltitudeAngle )
        {
            fHeadingAngle = fHeadingAngle > 180 ? 180 : fHeadingAngle;
            fHeadingAngle = fHeadingAngle < -180 ? -180 : fHeadingAngle;
            fAltitudeAngle = fAltitudeAngle >= 90 ? 89.9f : fAltitudeAngle;
            fAltitudeAngle = fAltitudeAngle <= -90 ? -89.9f : fAltitudeAngle;
            float3 vUpVector = new float3();
            float fCos, fSin;
            float fRadHA = fHeadingAngle * (XM_PI / 180);
            float fRadVA = fAltitudeAngle * (XM_PI / 180);
            // phi is the polar angle measured from the pole and theta is the azimuth, so altitude
            // 0 gives phi = pi/2, which lies in the horizontal plane.
            float phi = XM_PIDIV2 - fRadVA, theta = XM_PIDIV2 - fRadHA;
            fSin = (float)Math.Sin(phi);
            fCos = (float)Math.Cos(theta);
            float fSinTheta = (float)Math.Sin(theta);

            vUpVector.x = fSin * fCos;
            vUpVector.y = fSin * fSinTheta;
            vUpVector.z = (float)Math.Cos(phi);

            // The up axis is y in the result, so the spherical z goes to y, and y goes to z.
            f3Result.x = vUpVector.x;
            f3Result.y = vUpVector.z;
            f3Result.z = vUpVector.y;           
        }

        /// <summary>
        /// Builds m_listRecordData from the checked boxes and fixed settings, then adds the
        /// recording camera. There are three sweep entries, then for each of nine camera directions
        /// one entry per checked body animation, custom action and face animation. With every
        /// default box checked that is 3 + 9 × (2 + 1 + 7) = 93 entries. m_nBodyType must be valid,
        /// since it indexes the path arrays.
        /// </summary>
        private void PrepareRecordData()
        {
            //脸部动画
            List<string> faceAniList = new List<string>();
            // Every checked CheckBoxX in the group becomes one face animation path; its Tag is the
            // suffix after the body type's face prefix.
            foreach (Control cl in this.groupBox_FaceAni.Controls)
            {
                if (cl is CheckBoxX)
                {
                    CheckBoxX chbox = cl as CheckBoxX;
                    if (chbox != null && chbox.Checked == true)
                    {
                        string strAnimationName = chbox.Tag as string;
                        string strAnimationFullName = s_faceAniPath[m_nBodyType] + strAnimationName + ".ani";
                        faceAniList.Add(strAnimationFullName);
                    }
                }
            }

            //角色动作
            List<string> ActorAniList = new List<string>();
            foreach (Control cl in this.groupBox_ActorAni.Controls)
            {
                if (cl is CheckBoxX)
                {
                    CheckBoxX chbox = cl as CheckBoxX;
                    if (chbox != null && chbox.Checked == true)
                    {
                        string strAnimationName = chbox.Tag as string;
                        string strAnimationFullName = s_ActorAniPath[m_nBodyType] + strAnimationName+".ani";
                        ActorAniList.Add(strAnimationFullName);
                    }
                }
            }

            //自定义动作
            List<string> customActionList = new List<string>();
            // Custom action files come from the sources Action folder, named body prefix,
            // underscore, Tag and ".action". With body type 0 and tag "TurningEye" the name is
            // "f1_TurningEye.action".
            foreach (Control cl in this.groupBox_CustomAction.Controls)
            {
                if (cl is CheckBoxX)
                {
                    CheckBoxX chbox = cl as CheckBoxX;
                    if (chbox != null && chbox.Checked == true)
                    {
                        string strCustActionName = chbox.Tag as string;
                        string strCustActionFullName = EditorLayer.SourcesDir + "Action/"+s_dependMdlSubString[m_nBodyType]+"_" + strCustActionName + ".action";
                        customActionList.Add(strCustActionFullName);
                    }
                }
            }

            //记录灯光参数
            LightParam lightParam = new LightParam();
            // (0, 0.5, -0.866025) has length 1, since 0.25 + 0.75 = 1.
            lightParam.fSunLightDirX = 0;
            lightParam.fSunLightDirY = 0.5f;
            lightParam.fSunLightDirZ = -0.866025f;
            lightParam.fSunLightDiffuseIntensity = 1;
            lightParam.fPlayerLightDiffuseIntensity = 3;
            lightParam.fCameraLightIntensity = 2;

            //记录后处理参数
            RCParam rcParam = new RCParam();
            rcParam.strEffectName = "modeleditor_new";

            //记录SceneView渲染参数
            SceneViewRenderOption renderOption = new SceneViewRenderOption();
            renderOption.bRenderBackGround = true;
            renderOption.bRenderEnvCubeMap = true;
            renderOption.nBackGroundColor = Color.Green.ToArgb();
            renderOption.bRenderTerrian = false;
            renderOption.bRenderWater = false;

            //Camera 参数
            List<CameraParam> camParamList = new List<CameraParam>();
            // Latitude and longitude each take -15, 0 and 15, giving nine camera directions. Each
            // one uses the animation length for its camera action.
            for (int x = -15; x <= 15; x += 15)
            {
                for (int y = -15; y <= 15; y += 15)
                {
                    camParamList.Add(new CameraParam
                    {
                        fLongitude = x,
                        fLatitude = y,
                        bUseAniLength = true,
                    });
                }
            }

            // The list is rebuilt on every start, so earlier runs do not add to it.
            m_listRecordData.Clear();
            //俯仰角180度环拍：无表情数据,单目录输出
            m_listRecordData.Add(new RecordData
            {
                lightParam = lightParam,
                rcParam = rcParam,
                renderOption = renderOption,
                cameraParam = new CameraParam
                {
                    nRotationAix = 1,
                    fRotationAngleBegin = 90,
                    fRotationAngleEnd = -90,
                    bUseAniLength = false,
                    fCameraLength = 360,
                },                
                strOutputName = "_俯仰角0_180度环拍无表情",
            });

            m_listRecordData.Add(new RecordData
            {
                lightParam = lightParam,
                rcParam = rcParam,
                renderOption = renderOption,
                cameraParam = new CameraParam
                {
                    nRotationAix = 1,
                    fLatitude = -15,
                    fRotationAngleBegin = 90,
                    fRotationAngleEnd = -90,
                    bUseAniLength = false,
                    fCameraLength = 360,
                },               
                strOutputName = "_俯仰角-15_180度环拍无表情",
            });

            m_listRecordData.Add(new RecordData
            {
                lightParam = lightParam,
                rcParam = rcParam,
                renderOption = renderOption,
                cameraParam = new CameraParam
                {
                    nRotationAix = 1,
                    fLatitude = 15,
                    fRotationAngleBegin = 90,
                    fRotationAngleEnd = -90,
                    bUseAniLength = false,
                    fCameraLength = 360,
                },              
                strOutputName = "_俯仰角15_180度环拍无表情",
            });

            // Entries are grouped by camera direction: for each direction come all body
            // animations, then custom actions, then face animations. Body and custom entries are
            // paired with the body type's "_static.ani" face animation. Output names join
            // longitude, latitude and file name, so direction (-15, 0) with face file
            // "f1_new_face_eat.ani" gives "_-15_0_f1_new_face_eat.ani".
            for (int i = 0; i < camParamList.Count; i++)
            {
                for (int j = 0; j < ActorAniList.Count; j++)
                {
                    m_listRecordData.Add(new RecordData
                    {
                        strActorAni = ActorAniList[j],
                        strFaceAni = s_faceAniPath[m_nBodyType] + "_static.ani",
                        lightParam = lightParam,
                        rcParam = rcParam,
                        renderOption = renderOption,
                        cameraParam = camParamList[i],
                        strOutputName = "_"+ camParamList[i].fLongitude+"_"+ camParamList[i].fLatitude+"_"+System.IO.Path.GetFileName(ActorAniList[j]),
                    });
                }

                for (int j = 0; j < customActionList.Count; j++)
                {
                    m_listRecordData.Add(new RecordData
                    {
                        strCustomAction = customActionList[j],
                        strFaceAni = s_faceAniPath[m_nBodyType] + "_static.ani",
                        lightParam = lightParam,
                        rcParam = rcParam,
                        renderOption = renderOption,
                        cameraParam = camParamList[i],
                        strOutputName = "_" + camParamList[i].fLongitude + "_" + camParamList[i].fLatitude + "_" + System.IO.Path.GetFileName(customActionList[j]),
                    });
                }

                for (int j = 0; j < faceAniList.Count; j++)
                {
                    m_listRecordData.Add(new RecordData
                    {
                        strFaceAni = faceAniList[j],
                        lightParam = lightParam,
                        rcParam = rcParam,
                        renderOption = renderOption,
                        cameraParam = camParamList[i],
                        strOutputName =  "_" + camParamList[i].fLongitude + "_" + camParamList[i].fLatitude + "_" + System.IO.Path.GetFileName(faceAniList[j]),
                    });
                }

               
            }          
            // Adding the camera here means entries built later through AddCameraScriptAction have
            // a camera to attach to.
            AddCamera();
        }

        /// <summary>
        /// Starts recording. It checks the actor and body type, builds the entries and loads either
        /// the first entry or all of them. It then sets 1920×1080 at 30 fps and begins recording.
        /// The split-folder checkbox picks between per-entry takes advanced by the timer and one
        /// joined take.
        /// </summary>
        private void buttonX_RecBegin_Click(object sender, EventArgs e)
        {
            if( m_Actor == null)
            {
                MessageBox.Show("请选中演员进行操作！");
                return;
            }
            // Checked before PrepareRecordData, because a body type of -1 would be used as an
            // array index there.
            if (m_nBodyType == -1)
            {
                MessageBox.Show("不支持的体型！");
                return;
            }
            // PrepareRecordData always adds three sweep entries, so with a valid body type the
            // empty-list check below never matches on the shown input.
            PrepareRecordData();
            if (m_listRecordData.Count == 0)
            {
                MessageBox.Show("录制数据为空!");
                return; //不需录制
            }
            m_nCurrentRecordIndex = 0; //当前录制索引置为0
           
            if (checkBoxX_splitDir.Checked)
                SetCurrentRecordData(m_nCurrentRecordIndex);
            else
                SetAllRecordData();

            //启动录制参数
            PlayController.RecordParam rcParam = new PlayController.RecordParam();
            rcParam.nWidth = 1920;
            rcParam.nHeight = 1080;
            rcParam.fFps = 30;
            // Image type and movie record type are passed through unchanged to PlayController.
            rcParam.nImageType = 2;
            rcParam.nMovieRecType = 1;
            PlayController.SetRecordParam(rcParam);

            // The frame gap property is set to 1 only for the recording, and OnStop sets it back
            // to 0.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_EnableFrameGap, 1);
            MovieEditor.Controller.PlayController.BeginRecord();
            m_InRecording = true;
        }

        /// <summary>
        /// Ends recording and restores the editor: stops playback, removes all generated actions
        /// and the camera, sets the frame gap property back to 0 and moves the time shaft to frame
        /// 0. Both the stop button and the timer's last step use it.
        /// </summary>
        private void OnStop()
        {
            MovieEditor.Controller.PlayController.Stop();
            m_InRecording = false;
            m_nCurrentRecordIndex = 0;
            ClearAllAction();
            RemoveCamera();
            
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_EnableFrameGap, 0);
            PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);
        }

        private void buttonX_Stop_Click(object sender, EventArgs e)
        {
            OnStop();
        }

        private void buttonX_OpenRecDir_Click(object sender, EventArgs e)
        {
            CommandHelper.OpenRecDir();
        }

        /// <summary>
        /// Polls for the end of each take: while recording, a stopped editor state means the
        /// current take has finished. In per-entry mode it rewinds to frame 0 and then records the
        /// next entry, or stops after the last one. In joined mode the first stop ends the
        /// recording.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_InRecording && PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_STOP)
            {
                bool bStop = false;
                if (checkBoxX_splitDir.Checked)
                {
                    m_nCurrentRecordIndex++;

                    // The rewind happens before the next entry is loaded and BeginRecord is
                    // called, so each take starts at frame 0.
                    PlotDataManager.Instance.ChangeTimeShaft(this, 0, true);

                    if (m_nCurrentRecordIndex < m_listRecordData.Count)
                    {
                        SetCurrentRecordData(m_nCurrentRecordIndex);
                        MovieEditor.Controller.PlayController.BeginRecord();
                    }
                    else
                        bStop = true;
                }
                else
                    bStop = true;

                if (bStop)
                    OnStop();
            }
        }

        /// <summary>
        /// Registering as a view here starts the UpdateView notifications; FormClosing removes the
        /// registration.
        /// </summary>
        private void FaceDataOuputForm_Shown(object sender, EventArgs e)
        {
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Stops playback, deletes the recording camera and the generated actions, and unregisters
        /// the view, so closing mid-recording leaves no generated objects behind.
        /// </summary>
        private void FaceDataOuputForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MovieEditor.Controller.PlayController.Stop();
            RemoveCamera();  
            ClearAllAction();
            PlotDataManager.Instance.RemoveView(this);
        }
    }
}
