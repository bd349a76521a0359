/*
 * Reads the current value of one keyframeable property so that a timeline key or curve point can
 * be filled in. GetValue receives a Param bundle and switches on its GroupType. It then queries
 * the matching source (engine object transforms, the editor camera, environment singletons,
 * render-control effects, post-render parameters, action properties or materials) and writes one
 * scalar into fRetValue. For vector and colour properties, frameTimeLine.Index picks the
 * component. Camera and look-at positions pass through _GetRelativePosition to become
 * parent-relative, and material curves go through the GetMaterialValue overloads into
 * _GetMaterialValue. GetValue returns false only for an unlisted property type or a caught
 * exception, and several handled cases return true without assigning fRetValue.
 */
using System;
using System.Drawing;
using MovieEngineCLR;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using System.Windows.Forms;
using MovieEditor.Environment;
using MovieEditor.RCToolPanel;
using MovieEngineController;

namespace MovieEditor
{
    /// <summary>
    /// Holds no fields of its own. Every call depends only on the Param it receives and on the
    /// singletons it queries: PlotDataManager, CommandHelper, KEnvironmentManager, EngineLayer,
    /// GARLATIXAttributeOperator, KFilterManager and CameraForm.kMode. The same call can therefore
    /// give different results whenever the scene, the environment or the editor camera changes
    /// between calls, and nothing is cached from one call to the next.
    /// </summary>
    class KFrameKeyHelper
    {
        /// <summary>
        /// Bundles everything GetValue needs for a single lookup. Because it is a struct it is
        /// passed by value, so GetValue works on a copy and cannot alter the caller's fields. Only
        /// the ref fRetValue carries a result back. A caller filling it in must set the fields that
        /// the chosen GroupType case reads, otherwise that case throws and GetValue returns false.
        /// </summary>
        public struct Param
        {
            public CurveDataEditControlLib.Elements.Line Line;
            /// <summary>
            /// Frame on the time shaft handed to the transform queries of the track, camera-track
            /// and relative-position code. Most other cases ignore it: they read current
            /// environment or editor state, or pass a literal 0 as the frame argument of their
            /// property query.
            /// </summary>
            public uint uTimeShaftFrame;
            /// <summary>
            /// Chooses the switch case in GetValue. For the face-lift, meta-bone and meta-pose
            /// groups, its numeric distance from the first member of each group is also used as the
            /// index into the matching parameter array, so the enum order matters there.
            /// </summary>
            public EnumPropertyType GroupType;
            /// <summary>
            /// Supplies the object ID, the action ID, the action type and per-action properties
            /// such as the far-mountain, cloud, light and actor indices or the DOF property names.
            /// Most cases dereference it without a null check, so a null action makes them throw,
            /// and GetValue then returns false through its catch.
            /// </summary>
            public KAction SelectedAction;
            /// <summary>
            /// Its Index picks the component in the arrays this file builds: 0 is X or R, 1 is Y or
            /// G, 2 is Z or B and 3 is A. An index past the array's length throws into the catch.
            /// Its Parent.Name is the key used to find a material parameter in _GetMaterialValue.
            /// </summary>
            public KFrameTimeLine frameTimeLine;
            /// <summary>
            /// Its Name is the full property name used to find a render-control effect in the
            /// generic RCEffect cases. For material curves it must be a TimeLine.KTimeLineMaterial,
            /// whose Material gives the part and subset IDs.
            /// </summary>
            public KTimeLineBase timeLine;
        }

        /// <summary>
        /// Writes the current value of param.GroupType into fRetValue and reports whether the type
        /// is handled. It returns true for every listed type, even when a guard inside the case
        /// broke out early and left fRetValue as the caller passed it, so callers should preset a
        /// sensible default. It returns false for unlisted types and after showing the message of
        /// any exception. Example: for EPT_Action_Track_RotationTimeLine with Index 1 and a local Y
        /// rotation of π/2 radians, fRetValue becomes 90.
        /// </summary>
        public static bool GetValue(Param param, ref double fRetValue)
        {
            // Unpacked once into locals so that the long switch can use short names. Since param
            // is a copy, none of these locals writes anything back to the caller.
            EnumPropertyType GroupType = param.GroupType;
            uint uTimeShaftFrame = param.uTimeShaftFrame;
            KAction SelectedAction = param.SelectedAction;
            KFrameTimeLine frameTimeLine = param.frameTimeLine;
            KTimeLineBase timeLine = param.timeLine;
            // The whole switch runs inside one try block. A failed cast, a missing element, a null
            // array or an out-of-range component index therefore becomes a message box and a false
            // return, instead of an exception escaping to the caller.
            try
            {
                switch (GroupType)
                {
                    // Translation track. The code first decides which object's transform to read,
                    // then takes the local translation at uTimeShaftFrame. A key-tracked camera is
                    // the exception: its value comes from the editor camera's position.
                    case EnumPropertyType.EPT_Action_Track_TransTimeLine:
                        {

                            // Defaults to the action's own object. The two bind branches below may
                            // replace it with the object of the element being edited.
                            uint uObjectId = SelectedAction.ObjectID;

                            //不能直接获取绑定的本地坐标，需要获取绑定的绝对坐标再转换


                            if (SelectedAction.Type == EnumActionType.EAT_Bind)
                            {
                                // For a bind action, the transform is read from the element named
                                // by EditElementID rather than from the action's object. If that
                                // element is not found, or has no MovieObject, uObjectId keeps the
                                // action's own object ID and the lookup continues with it.
                                KActionBind ab = SelectedAction as KActionBind;
                                KElement ele = PlotDataManager.Instance.GetElement(ab.EditElementID);
                                if (ele != null && ele.MovieObject != null)
                                {
                                    uObjectId = ele.MovieObject.ID;
                                }
                            }
                            else if (SelectedAction.Type == EnumActionType.EAT_CameraBind)
                            {
                                // The same substitution for camera-bind actions, which carry their
                                // EditElementID on a KActionCameraBind. Either bind branch changes
                                // only the uObjectId used by the engine query; it does not change
                                // the camera test that follows.
                                KActionCameraBind cameraAb = SelectedAction as KActionCameraBind;
                                KElement ele = PlotDataManager.Instance.GetElement(cameraAb.EditElementID);
                                if (ele != null && ele.MovieObject != null)
                                {
                                    uObjectId = ele.MovieObject.ID;
                                }
                            }




                            //特殊处理摄像机（设置驱动类型为自由摄像机）按track
                            KElement kElementObj = PlotDataManager.Instance.GetElementByObjectID(SelectedAction.ObjectID);
                            // The camera test looks up the element from SelectedAction.ObjectID,
                            // not from the possibly substituted uObjectId, and it also requires an
                            // EAT_KeyTrack action. Bind actions therefore always take the engine
                            // query below. kElementObj.MovieObject is read without a null check.
                            float[] ShowPosData = null;
                            if (kElementObj != null && kElementObj.MovieObject.Type == EnumObjectType.MOT_CAMERA &&
                                (SelectedAction.Type == EnumActionType.EAT_KeyTrack))
                            {
                                // A key-tracked camera reports the editor camera's position,
                                // converted by GetEditorCameraPos into the space of its parent at
                                // this frame, instead of the engine's stored local translation.
                                ShowPosData = GetEditorCameraPos(uTimeShaftFrame, SelectedAction);//编辑器专用摄像机
                            }
                            else
                            {
                                // EPT_Object_LocalTrans returns a KTRSValue holding translation,
                                // rotation and scale of the object at uTimeShaftFrame. Only the
                                // three translation fields are kept here. The unboxing cast throws
                                // if the engine returns another type.
                                KTRSValue value = (KTRSValue)CommandHelper.GetObjectProperty(uObjectId, EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                                ShowPosData = new float[3] { value.TranX, value.TranY, value.TranZ };
                            }


                            // Index 0, 1 or 2 selects X, Y or Z. An Index of 3 or more throws
                            // IndexOutOfRangeException, which the catch turns into a false return.
                            fRetValue = ShowPosData[frameTimeLine.Index];
                        } break;

                    // Rotation track. The object is resolved as in the translation case, but the
                    // rotation fields are read and every component is converted from radians to
                    // degrees before one is picked.
                    case EnumPropertyType.EPT_Action_Track_RotationTimeLine:
                        {
                            // Starts from the action's own object; a bind action below may
                            // redirect the query to its edited element's object.
                            uint uObjectId = SelectedAction.ObjectID;
                            //不能直接获取绑定的本地坐标，需要获取绑定的绝对坐标再转换
                            if (SelectedAction.Type == EnumActionType.EAT_Bind)
                            {
                                // The bind substitution mirrors the translation case, so position
                                // and rotation curves of a bind action always read the same
                                // object.
                                KActionBind ab = SelectedAction as KActionBind;
                                KElement ele = PlotDataManager.Instance.GetElement(ab.EditElementID);
                                if (ele != null && ele.MovieObject != null)
                                {
                                    uObjectId = ele.MovieObject.ID;
                                }
                            }
                            else if (SelectedAction.Type == EnumActionType.EAT_CameraBind)
                            {
                                KActionCameraBind cameraAb = SelectedAction as KActionCameraBind;
                                KElement ele = PlotDataManager.Instance.GetElement(cameraAb.EditElementID);
                                if (ele != null && ele.MovieObject != null)
                                {
                                    uObjectId = ele.MovieObject.ID;
                                }
                            }



                            //特殊处理摄像机（设置驱动类型为自由摄像机）
                            KElement kElementObj = PlotDataManager.Instance.GetElementByObjectID(SelectedAction.ObjectID);
                            // Filled by exactly one of the two branches below; both produce three
                            // components, which the degree conversion loop depends on for its
                            // bounds.
                            float[] ShowRotData = null;
                            if (kElementObj != null && kElementObj.MovieObject.Type == EnumObjectType.MOT_CAMERA && 
                                (SelectedAction.Type == EnumActionType.EAT_KeyTrack))
                            {
                                // A key-tracked camera uses the editor camera's rotation array as
                                // returned. Unlike its position, it is not made relative to a
                                // parent. The array must hold at least Index + 1 entries, or the
                                // read below throws.
                                ShowRotData = GetEditorCameraRotation();//编辑器专用摄像机
                            }
                            else
                            {
                                // Rotation comes from the same EPT_Object_LocalTrans query as
                                // translation; the three rotation fields of the KTRSValue are
                                // taken at the same frame.
                                KTRSValue value = (KTRSValue)CommandHelper.GetObjectProperty(uObjectId, EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                                ShowRotData = new float[3] { value.RotationX, value.RotationY, value.RotationZ };
                            }
                            

                            // Converts every component from radians to degrees in place, so π/2
                            // becomes 90 and −π becomes −180. The loop runs for both sources, so
                            // the editor-camera rotation is also treated as radians.
                            for (int i = 0; i < ShowRotData.Length; i++)
                                ShowRotData[i] = (float)(ShowRotData[i] / Math.PI * 180);

                            // Picks the converted component for this curve, 0 to 2 for X to Z.
                            fRetValue = ShowRotData[frameTimeLine.Index];
                        } break;
                    // Scale track. The object is resolved in the same way; a key-tracked camera
                    // reports a fixed unit scale instead of querying the engine.
                    case EnumPropertyType.EPT_Action_Track_ScalingTimeLine:
                        {
                            // Defaults to the action's own object before any bind substitution.
                            uint uObjectId = SelectedAction.ObjectID;
                            //不能直接获取绑定的本地坐标，需要获取绑定的绝对坐标再转换
                            if (SelectedAction.Type == EnumActionType.EAT_Bind)
                            {
                                // Scale of a bind action is read from its edited element's object,
                                // like position and rotation.
                                KActionBind ab = SelectedAction as KActionBind;
                                KElement ele = PlotDataManager.Instance.GetElement(ab.EditElementID);
                                if (ele != null && ele.MovieObject != null)
                                {
                                    uObjectId = ele.MovieObject.ID;
                                }
                            }
                            else if (SelectedAction.Type == EnumActionType.EAT_CameraBind)
                            {
                                KActionCameraBind cameraAb = SelectedAction as KActionCameraBind;
                                KElement ele = PlotDataManager.Instance.GetElement(cameraAb.EditElementID);
                                if (ele != null && ele.MovieObject != null)
                                {
                                    uObjectId = ele.MovieObject.ID;
                                }
                            }

                            //特殊处理摄像机（设置驱动类型为自由摄像机）
                            KElement kElementObj = PlotDataManager.Instance.GetElementByObjectID(SelectedAction.ObjectID);
                            // Despite its name, this array holds scale components in this case.
                            float[] ShowPosData = null;
                            if (kElementObj != null && kElementObj.MovieObject.Type == EnumObjectType.MOT_CAMERA &&
                                (SelectedAction.Type == EnumActionType.EAT_KeyTrack))
                            {
                                // A key-tracked camera has no scale read for it here, so every
                                // component from Index 0 to 2 returns 1.
                                ShowPosData = new float [] {1,1,1};//打开track 摄像机固定缩放为1
                            }
                            else
                            {
                                // Scale fields of the same local KTRSValue at uTimeShaftFrame. No
                                // unit conversion is applied, unlike rotation.
                                KTRSValue value = (KTRSValue)CommandHelper.GetObjectProperty(uObjectId, EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                                ShowPosData = new float[3] { value.ScaleX, value.ScaleY, value.ScaleZ };
                            }
                            
                            // Index 0 to 2 picks X, Y or Z scale.
                            fRetValue = ShowPosData[frameTimeLine.Index];
                        } break;
                    // Camera-track position. The source depends on the camera form's mode: in
                    // System mode the editor camera is read; otherwise the camera object's own
                    // local translation at the frame is read.
                    case EnumPropertyType.EPT_Action_CameraTrack_PosTimeline:
                        {
                            if (CameraForm.kMode == CameraForm.Mode.System)  //摄像机系统则走这里
                            {
                                // System mode: the editor camera position, made relative to the
                                // parent of the action's object at this frame.
                                float[] ShowPosData = GetEditorCameraPos(uTimeShaftFrame, SelectedAction);//编辑器专用摄像机
                                fRetValue = ShowPosData[frameTimeLine.Index];
                            }
                            else    //摄像机道具,走到这里，说明摄像机类型为1  
                            {
                                // Reads SelectedAction.ObjectID directly, with no bind
                                // substitution, unlike the Track cases above. The translation is
                                // not passed through _GetRelativePosition.
                                KTRSValue RelValue = (KTRSValue)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                                float[] ShowPosData = new float[3] { RelValue.TranX, RelValue.TranY, RelValue.TranZ };
                                fRetValue = ShowPosData[frameTimeLine.Index];
                            }
                        } break;
                    // Camera-track look-at target. In System mode it is the editor camera's
                    // look-at point; otherwise it is the engine's camera-target translation. Both
                    // results are made relative to the parent of the action's object.
                    case EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine:
                        {
                            if (CameraForm.kMode == CameraForm.Mode.System)  //摄像机系统则走这里
                            {
                                float[] ShowPosData = GetEditorCameraLookAt(uTimeShaftFrame, SelectedAction);//编辑器专用摄像机
                                fRetValue = ShowPosData[frameTimeLine.Index];
                            }
                            else    //摄像机道具和绑定摄像机绑定节点，走到这里，说明摄像机类型为1  
                            {
                                // EPT_Object_CameraTarget_Trans yields a Positon3D at the frame.
                                // It is passed through _GetRelativePosition so that both branches
                                // report the target in the same parent-relative space when the
                                // camera has a parent.
                                Positon3D oLookatPos = (Positon3D)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Object_CameraTarget_Trans, uTimeShaftFrame);
                                Positon3D RelPos = _GetRelativePosition(oLookatPos, uTimeShaftFrame, SelectedAction);
                                float[] ShowPosData = new float[3] { RelPos.X, RelPos.Y, RelPos.Z };
                                fRetValue = ShowPosData[frameTimeLine.Index];
                            }

                        } break;
                    // The near plane is read from the editor camera, not from the action or the
                    // frame, so every key on this curve sees the editor's current value.
                    case EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine:
                        {
                            {

                                // The editor property comes back boxed and is unboxed as float;
                                // the cast throws if another type is stored.
                                float fResult = (float)CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraNear);
                                fRetValue = fResult;
                            }
                        } break;
                    // Two property types share this case and both report the editor camera's
                    // far-plane distance.
                    case EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine:
                    case EnumPropertyType.EPT_Action_CameraFarPlane_FarPlane:
                        {
                            {
                                float fResult = (float)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraFar);
                                fRetValue = fResult;
                            }
                        } break;
                    case EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine:
                        {
                            {
                                // The editor packs position, look-at and roll into one float
                                // array. EditorData unpacks it so that m_CameraRoll can be read.
                                float[] fResult = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                                EditorData data = new EditorData();
                                data.CameraPosAnLookAtRoll = fResult;
                                // Roll is converted from radians to degrees, so 0.5 radians gives
                                // about 28.65.
                                fRetValue = (float)(data.m_CameraRoll / Math.PI * 180);
                            }
                        } break;
                    case EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine:
                        {
                            
                            // Field of view also comes back in radians and is converted to
                            // degrees: π/3 gives 60.
                            float fResult = (float)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraFov);
                            fResult = (float)(fResult / Math.PI * 180);
                            fRetValue = fResult;
                           
                        } break;
                    // 特效面板部分


                    case EnumPropertyType.EPT_Action_Weather_DensityTimeLine:
                        {
                            // Each weather case fetches all twelve dynamic-weather parameters in
                            // one call and keeps only the one named by the case. The out arguments
                            // must stay in the order the call expects; swapping two names would
                            // return a different parameter without any error.
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            // Density is the first of the twelve outputs.
                            fRetValue = fDensity;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_SpeedTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            // Speed is the second output of the same call.
                            fRetValue = fSpeed;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_LengthTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fLength;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_WidthTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fWidth;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_AlphaTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fAlpha;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_WindTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fWind;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_BrightNessTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                                                        out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            // Brightness begins the second group of six outputs; the splash,
                            // wind-scale, water-wave and rain-ripple cases below take the rest.
                            fRetValue = fBrightNess;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_SplashAlphaTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fSplashAlpha;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_SplashScaleTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fSplashScale;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_WindScaleTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fWindScale;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_WaterWaveIntensityTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            fRetValue = fWaterWaveIntensity;
                        } break;
                    case EnumPropertyType.EPT_Action_Weather_RainRippleIntensityTimeLine:
                        {
                            float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind;
                            float fBrightNess, fSplashAlpha, fSplashScale, fWindScale, fWaterWaveIntensity, fRainRippleIntensity;
                            CommandHelper.GetDynamicWeatherParameters(out fDensity, out fSpeed, out fLength, out fWidth, out fAlpha, out fWind,
                                out fBrightNess, out fSplashAlpha, out fSplashScale, out fWindScale, out fWaterWaveIntensity, out fRainRippleIntensity);
                            // Rain-ripple intensity is the last of the twelve outputs.
                            fRetValue = fRainRippleIntensity;
                        } break;
                    case EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime:
                        {
                            // GetSeasonParam fills three values through ref. The initial false, 0
                            // and 0 are seen only if the call leaves them untouched. This case
                            // returns the second output.
                            bool bIsForce = false;
                            float Type = 0;
                            float speed = 0;
                            EngineLayer.MainScene.GetSeasonParam(ref bIsForce, ref Type, ref speed);
                            fRetValue = Type;
                        } break;
                    case EnumPropertyType.EPT_Action_SeasonTime_SeasonIntensity:
                        {
                            bool bIsForce = false;
                            float Type = 0;
                            float speed = 0;
                            EngineLayer.MainScene.GetSeasonParam(ref bIsForce, ref Type, ref speed);
                            // Season intensity returns the third ref output of the same call.
                            fRetValue = speed;
                        } break;
                    case EnumPropertyType.EPT_Action_EnvFarMountain_BlendTextureRatio:
                        {
                            // Far-mountain cases need a KActionEnvFarMountain to know which
                            // mountain to read. Any other action breaks out of the switch, so
                            // GetValue returns true with fRetValue unchanged.
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            // The mountain index is stored as an action property, unboxed as int
                            // and then cast to uint for the engine. In an unchecked context a
                            // stored −1 would become 4294967295.
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            // The engine fills a fresh descriptor for that mountain on every call,
                            // and one field is taken from it. Curves with several components
                            // re-fetch the whole descriptor once per component.
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // Blend texture ratio is returned as stored, with no scaling.
                            fRetValue = farMountainDesc.fBlendTextureRatio;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_Radius:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // Radius, also returned as stored.
                            fRetValue = farMountainDesc.fRadius;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_Height:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fHeight;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_ZRotation:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // Z rotation is returned as stored, with no radian-to-degree
                            // conversion, unlike the track rotation case.
                            fRetValue = farMountainDesc.fZRotation;
                            break;
                        }

                    case EnumPropertyType.EPT_Action_EnvFarMountain_TexCordUTies:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fTexCordUTiles;
                            break;

                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_BotmZPos:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fBotmZPos;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_CylinderAngleDegree:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fCylinderAngleDegree;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_Up:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // fArrUp is indexed by the curve's component, so this property is the
                            // only far-mountain value here that uses frameTimeLine.Index apart
                            // from the two colours.
                            fRetValue = farMountainDesc.fArrUp[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_BotmBlendHeight:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fBotmBlendHeight;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_Color:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // nColor is a packed ARGB int. Color.FromArgb splits it into 0 to 255
                            // channels, and the array reorders them as R, G, B, A. Example:
                            // 0x80FF8000 gives R 255, G 128, B 0 and A 128, so Index 3 returns
                            // 128.
                            Color color = Color.FromArgb(farMountainDesc.nColor);
                            float[] nv = { color.R, color.G, color.B, color.A };
                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_FogColor:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // The fog colour is unpacked in the same way. Index 0 to 3 maps to R,
                            // G, B, A, not to the alpha-first byte order of the packed int.
                            Color color = Color.FromArgb(farMountainDesc.nFogColor);
                            float[] nv = { color.R, color.G, color.B, color.A };
                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fTexFactor;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if (actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            fRetValue = farMountainDesc.fFogBlendFactor;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvFarMountain_Speed:
                        {
                            KActionEnvFarMountain actionEnvFarMountain = SelectedAction as KActionEnvFarMountain;
                            if(actionEnvFarMountain == null)
                            {
                                break;
                            }
                            int FarMountainIndex = (int)actionEnvFarMountain[EnumPropertyType.EPT_Action_EnvFarMountain_Index];
                            EnvFarMountainDescCLR farMountainDesc = new EnvFarMountainDescCLR();
                            EngineLayer.environment.GetFarMountainParameters(ref farMountainDesc, (uint)FarMountainIndex);
                            // Speed of the mountain is returned as stored.
                            fRetValue = farMountainDesc.fSpeed;
                            break;
                        }

                    case EnumPropertyType.EPT_Action_EnvCloud_Height:
                        {    
                            // Cloud cases mirror the far-mountain ones. A non-cloud action breaks
                            // out with fRetValue unchanged. The cloud index comes from the
                            // action's EPT_Action_EnvCloud_Index property and is cast through int
                            // to uint.
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            // The engine fills a new descriptor for that cloud, and the case takes
                            // one field.
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fHeight;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_Speed:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fSpeed;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_Angle:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            // The cloud angle is returned as stored, with no unit conversion.
                            fRetValue = cloudDesc.fAngle;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_Size:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fSize;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_UVRepeat:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fUVRepeat;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_Visibility:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fVisibility;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_AlphaRef:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fAlphaRef;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_BlendTexRatio:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fBlendTexRatio;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);

                            // The diffuse colour is unpacked from its packed ARGB int into 0 to
                            // 255 channels and reordered as R, G, B, A.
                            Color color = Color.FromArgb(cloudDesc.nDiffuseColor);
                            float[] nv = { color.R, color.G, color.B, color.A };

                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_AmbientColor:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            // The ambient colour is handled like the diffuse colour, with Index 0
                            // to 3 picking R, G, B or A.
                            Color color = Color.FromArgb(cloudDesc.nAmbientColor);
                            float[] nv = { color.R, color.G, color.B, color.A };
                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvCloud_TexFactor:
                        {
                            KActionEnvCloud actionEnvCloud = SelectedAction as KActionEnvCloud;
                            if (actionEnvCloud == null)
                                break;
                            int CloudIndex = (int)actionEnvCloud[EnumPropertyType.EPT_Action_EnvCloud_Index];
                            EnvCloudDescCLR cloudDesc = new EnvCloudDescCLR();
                            EngineLayer.environment.GetCloudParameters(ref cloudDesc, (uint)CloudIndex);
                            fRetValue = cloudDesc.fTexFactor;
                            break;
                        }

                    case EnumPropertyType.EPT_Action_EnvSkyBox_TopColor:
                        {
                            // There is a single sky box, so the action is only type-checked and no
                            // index is read. A non-sky-box action breaks out, leaving fRetValue
                            // unchanged.
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            // The engine fills the sky box descriptor. Each sky-box case fetches
                            // it afresh and takes one field.
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            // The top colour is unpacked to R, G, B, A channel values of 0 to 255
                            // and picked by Index.
                            Color color = Color.FromArgb(skyBoxDesc.nTopColor);
                            float[] nv = { color.R, color.G, color.B, color.A };
                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_MidColor:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            Color color = Color.FromArgb(skyBoxDesc.nMidColor);
                            float[] nv = { color.R, color.G, color.B, color.A };
                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_BotmColor:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            // The bottom colour uses the same unpacking and ordering.
                            Color color = Color.FromArgb(skyBoxDesc.nBotmColor);
                            float[] nv = { color.R, color.G, color.B, color.A };
                            fRetValue = nv[frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            // Percent and blend-percent fields are returned as stored, with no
                            // scaling.
                            fRetValue = skyBoxDesc.fTopPercent;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            fRetValue = skyBoxDesc.fTop_MidBlendPercent;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            fRetValue = skyBoxDesc.fMidPercent;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            fRetValue = skyBoxDesc.fMid_BotmBlendPercent;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent:
                        {
                            if (!(SelectedAction is KActionEnvSkyBox))
                                break;
                            EnvSkyBoxDescCLR skyBoxDesc = new EnvSkyBoxDescCLR();
                            EngineLayer.environment.GetSkyBoxParameters(ref skyBoxDesc);
                            fRetValue = skyBoxDesc.fBotmPercent;
                            break;
                        }
                    // The light cases first check for an environment directional-light action,
                    // which keeps its parameters in KEnvironmentManager under an actor index.
                    // Every other action reads the light properties of its own object from the
                    // engine, passing 0 as the frame argument.
                    case EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine:
                        if (SelectedAction is KActionEnvDirectionalLight)
                        {
                            // The actor index is stored as an action property and unboxed as int;
                            // the cast throws if it holds another type.
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            Color tmpColor;
                            float Length, Intensity, AttenStart, ConeInner, ConeOuter;
                            // All six directional-light parameters are fetched at once. This case
                            // keeps Length.
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(index, out tmpColor, out Length, out Intensity, out AttenStart, out ConeInner, out ConeOuter);
                            fRetValue = Length;
                            break;
                        }
                        float ActorLight_Radius;
                        // For other lights, this reads the point-light radius of the action's
                        // object. Passing 0 rather than uTimeShaftFrame fixes the frame argument
                        // of this query.
                        ActorLight_Radius = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_PointLight_Radius, 0);
                        fRetValue = ActorLight_Radius;
                        break;
                    case EnumPropertyType.EPT_Action_PointLight_ColorTimeLine:
                        if (SelectedAction is KActionEnvDirectionalLight)
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            Color tmpColor;
                            float Length, Intensity, AttenStart, ConeInner, ConeOuter;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(index, out tmpColor, out Length, out Intensity, out AttenStart, out ConeInner, out ConeOuter);
                            // The colour goes through ColorToD3DColorValue, and each channel is
                            // multiplied by 255, so a channel of 0.5 becomes 127.5. Index 0 to 3
                            // picks R, G, B or A.
                            System.Drawing.Color LightColor = tmpColor;
                            D3DCOLORVALUE LightColorValue = Helper.ColorToD3DColorValue(LightColor);
                            float[] fLightColor = new float[] { LightColorValue.r * 255.0f, LightColorValue.g * 255.0f, LightColorValue.b * 255.0f, LightColorValue.a * 255.0f };
                            fRetValue = fLightColor[frameTimeLine.Index];
                            break;
                        }
                        // The point-light colour of the object is scaled in the same way, so both
                        // branches report colours on the same 0 to 255 scale.
                        System.Drawing.Color srcLightColor = (Color)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_PointLight_Color, 0);
                        D3DCOLORVALUE srcLightColorValue = Helper.ColorToD3DColorValue(srcLightColor);
                        float[] srcfLightColor = new float[] { srcLightColorValue.r * 255.0f, srcLightColorValue.g * 255.0f, srcLightColorValue.b * 255.0f, srcLightColorValue.a * 255.0f };
                        fRetValue = srcfLightColor[frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_Light_IntensityTimeLine:
                        if (SelectedAction is KActionEnvDirectionalLight)
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            Color LightColor;
                            float Length, Intensity, AttenStart, ConeInner, ConeOuter;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(index, out LightColor, out Length, out Intensity, out AttenStart, out ConeInner, out ConeOuter);

                            // Directional-light intensity, as fetched in the same six-value call.
                            fRetValue = Intensity;
                            break;
                        }
                        // Intensity of the object's light from the engine, with frame argument 0.
                        // The unboxing cast throws if the property is not a float.
                        float fLightIntensity = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_Intensity, 0);
                        fRetValue = fLightIntensity;
                        break;
                    case EnumPropertyType.EPT_Action_Light_LengthTimeLine:
                        if (SelectedAction is KActionEnvDirectionalLight)
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            Color LightColor;
                            float Length, Intensity, AttenStart, ConeInner, ConeOuter;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(index, out LightColor, out Length, out Intensity, out AttenStart, out ConeInner, out ConeOuter);
                            
                            fRetValue = AttenStart;
                            break;
                        }
                        // The light length of the action's object, again queried with frame
                        // argument 0.
                        float fLightLength = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_Length, 0);
                        fRetValue = fLightLength;
                        break;
                    case EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine:
                        if (SelectedAction is KActionEnvDirectionalLight)
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            Color LightColor;
                            float Length, Intensity, AttenStart, ConeInner, ConeOuter;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(index, out LightColor, out Length, out Intensity, out AttenStart, out ConeInner, out ConeOuter);
                            fRetValue = ConeInner;
                            break;
                        }
                        float fLightRadialAttenuationStart = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_RadialAttenuationStart, 0);
                        fRetValue = fLightRadialAttenuationStart;
                        break;
                    case EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine:
                        if (SelectedAction is KActionEnvDirectionalLight)
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            Color LightColor;
                            float Length, Intensity, AttenStart, ConeInner, ConeOuter;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(index, out LightColor, out Length, out Intensity, out AttenStart, out ConeInner, out ConeOuter);
                            
                            fRetValue = ConeOuter;
                            break;
                        }
                        float fLightAxialAttenuationStart = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_AxialAttenuationStart, 0);
                        fRetValue = fLightAxialAttenuationStart;
                        break;
                    case EnumPropertyType.EPT_Action_Light_CulloffTimeLine:
                        // Cut-off, inner cut-off and strength have no directional-light branch.
                        // They always come from the object's engine properties with frame argument
                        // 0.
                        float fLightCulloff = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_Culloff, 0);
                        fRetValue = fLightCulloff;
                        break;
                    case EnumPropertyType.EPT_Action_Light_InterCulloffTimeLine:
                        float fLightInterCulloff = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_InterCulloff, 0);
                        fRetValue = fLightInterCulloff;
                        break;
                    case EnumPropertyType.EPT_Action_Light_StrengthTimeLine:
                        float fLightStrength = (float)CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Light_Strength, 0);
                        fRetValue = fLightStrength;
                        break;



                    case EnumPropertyType.EPT_Action_PostRender_DofDis:
                        {
                            // The DOF depths are read as four components by property name. The
                            // three cases below derive their values from these components rather
                            // than returning them directly.
                            float dofDepthsX = 0, dofDepthsY = 0, dofDepthsZ = 0, dofDepthsW = 0;
                            GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4("Depth.DOFDepths", ref dofDepthsX, ref dofDepthsY, ref dofDepthsZ, ref dofDepthsW);
                            // The focus distance is the midpoint of the second and third depths: Y
                            // 10 and Z 30 give 20.
                            fRetValue = (dofDepthsY + dofDepthsZ) / 2;
                        }
                        break;

                    case EnumPropertyType.EPT_Action_PostRender_DofRange:
                        {
                            float dofDepthsX = 0, dofDepthsY = 0, dofDepthsZ = 0, dofDepthsW = 0;
                            GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4("Depth.DOFDepths", ref dofDepthsX, ref dofDepthsY, ref dofDepthsZ, ref dofDepthsW);
                            // The range is the gap between those same two depths: Y 10 and Z 30
                            // give 20.
                            fRetValue = dofDepthsZ - dofDepthsY;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_DofDegree:
                        {
                            float dofDepthsX = 0, dofDepthsY = 0, dofDepthsZ = 0, dofDepthsW = 0;
                            GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4("Depth.DOFDepths", ref dofDepthsX, ref dofDepthsY, ref dofDepthsZ, ref dofDepthsW);
                            // The degree averages the two outer gaps, (W − Z) and (Y − X). With X
                            // 5, Y 10, Z 30 and W 45 this gives (15 + 5) / 2 = 10.
                            fRetValue = (dofDepthsW - dofDepthsX - dofDepthsZ + dofDepthsY) / 2;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_DofBlurSize:
                        {
                            float GatherBlurSize = 0;
                            // The blur size is read directly from the named effect property, with
                            // no conversion.
                            GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32("Depth.GatherBlurSize", ref GatherBlurSize);
                            fRetValue = GatherBlurSize;
                        }
                        break;
                        



                    // Generic render-control effect values. The timeline's Name is the full
                    // property name used to find the effect index, so the same code serves any
                    // float effect property.
                    case EnumPropertyType.EPT_Action_PostRender_RCEffect_F32:
                        {
                            string sFullPropertyName = timeLine.Name;
                            int nIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(sFullPropertyName);
                            // An index of −1 means the name is unknown. The case breaks out, and
                            // GetValue still returns true with fRetValue unchanged.
                            if (nIndex == -1)
                            {
                                break;
                            }
                            float fValue = 0;
                            // A false result from the getter is handled in the same way, leaving
                            // fRetValue as it was passed in.
                            bool bSuccess = GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32(nIndex, ref fValue);
                            if (!bSuccess)
                            {
                                break;
                            }
                            fRetValue = fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2:
                        {
                            string sFullPropertyName = timeLine.Name;
                            int nIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(sFullPropertyName);
                            if (nIndex == -1)
                            {
                                break;
                            }
                            // Two components are read into an array so that Index 0 or 1 can pick
                            // one. Index 2 or more throws into the catch.
                            float[] fValue = new float[2];
                            bool bSuccess = GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector2(nIndex, ref fValue[0], ref fValue[1]);
                            if (!bSuccess)
                            {
                                break;
                            }
                            fRetValue = fValue[frameTimeLine.Index];
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3:
                        {
                            string sFullPropertyName = timeLine.Name;
                            int nIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(sFullPropertyName);
                            if (nIndex == -1)
                            {
                                break;
                            }
                            // Three-component variant: Index 0 to 2.
                            float[] fValue = new float[3];
                            bool bSuccess = GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector3(nIndex, ref fValue[0], ref fValue[1], ref fValue[2]);
                            if (!bSuccess)
                            {
                                break;
                            }
                            fRetValue = fValue[frameTimeLine.Index];
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4:
                        {
                            string sFullPropertyName = timeLine.Name;
                            int nIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(sFullPropertyName);
                            if (nIndex == -1)
                            {
                                break;
                            }
                            // Four-component variant: Index 0 to 3. A missing name or a failed
                            // read leaves fRetValue unchanged, as in the scalar case.
                            float[] fValue = new float[4];
                            bool bSuccess = GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4(nIndex,
                                ref fValue[0], ref fValue[1], ref fValue[2], ref fValue[3]);
                            if (!bSuccess)
                            {
                                break;
                            }
                            fRetValue = fValue[frameTimeLine.Index];
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_Depths:
                        {
                            // DOF-specific effect values. The effect property name is stored on
                            // the action rather than taken from the timeline name, so only a
                            // KActionRCEffect_DOF action can supply it; any other action breaks
                            // out with fRetValue unchanged.
                            KActionRCEffect_DOF actionEffect = SelectedAction as KActionRCEffect_DOF;
                            if (actionEffect == null)
                            {
                                break;
                            }
                            float[] value = new float[4];
                            // The unboxing cast to string throws if the action property holds
                            // another type.
                            string sDepthProperty = (string)actionEffect[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName_DOF_Depths];
                            // The looked-up index goes straight to the getter, and only the
                            // getter's bool decides whether a value is taken.
                            int index = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(sDepthProperty);
                            bool bSuccess = GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4(index,
                                                ref value[0], ref value[1], ref value[2], ref value[3]);
                            if (!bSuccess)
                            {
                                break;
                            }
                            // Index 0 to 3 picks one of the four DOF depth components.
                            fRetValue = value[frameTimeLine.Index];
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyValue_DOF_GatherBlurSize:
                        {
                            KActionRCEffect_DOF actionEffect = SelectedAction as KActionRCEffect_DOF;
                            if (actionEffect == null)
                            {
                                break;
                            }
                            float value = 0;
                            // The blur-size property name also comes from the action. A failed
                            // read leaves fRetValue unchanged.
                            string sBlurSizeProperty = (string)actionEffect[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName_DOF_GatherBlurSize];
                            int index = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(sBlurSizeProperty);
                            bool bSuccess = GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32(index,
                                ref value);
                            if (!bSuccess)
                            {
                                break;
                            }
                            fRetValue = value;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_Bloom_Gate:
                        {
                            // Bloom, god-ray and HDR values are fetched by their post-render
                            // parameter type and returned as fValue, with no conversion. Each
                            // property type maps to one parameter type.
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Gate);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure1);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure2);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_GaussCoefficient);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    // God-ray values use the same post-render lookup as bloom.
                    case EnumPropertyType.EPT_Action_PostRender_GodRay_Density:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Density);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_GodRay_Weight:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Weight);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_GodRay_Decay:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Decay);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_GodRay_Angle:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Angle);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    // HDR values use the same post-render lookup.
                    case EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BrightGate);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_HDR_Rectify:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Rectify);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_GrayLevel);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_HDR_StarScale:
                        {
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarScale);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale:
                        {
                            // HDR_HDRScale maps to the parameter type HDR_Scale rather than to a
                            // type of the same name.
                            KPostRenderParam postRenderParam = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Scale);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_XTimeLine:
                        {
                            // Subtitle values are stored on the action itself, so they are looked
                            // up by the action ID rather than its object ID, with frame argument
                            // 0. The extra (float) cast on assignment does not change the value.
                            float fremp = (float)CommandHelper.GetActionProperty(SelectedAction.ID, 
                                EnumPropertyType.EPT_Action_SubTitles_X, 0);
                            fRetValue = (float)fremp;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_YTimeLine:
                        {
                            // The Y position is read the same way, by action ID.
                            float fremp = (float)CommandHelper.GetActionProperty(SelectedAction.ID, 
                                EnumPropertyType.EPT_Action_SubTitles_Y, 0);
                            fRetValue = (float)fremp;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine:
                        {
                            float fremp = (float)CommandHelper.GetActionProperty(SelectedAction.ID,
                                EnumPropertyType.EPT_Action_SubTitles_Width, 0);
                            fRetValue = (float)fremp;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine:
                        {
                            float fremp = (float)CommandHelper.GetActionProperty(SelectedAction.ID, 
                                EnumPropertyType.EPT_Action_SubTitles_Height, 0);
                            fRetValue = (float)fremp;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine:
                        {
                            float fremp = (float)CommandHelper.GetActionProperty(SelectedAction.ID, 
                                EnumPropertyType.EPT_Action_SubTitles_Alpha, 0);
                            fRetValue = (float)fremp;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine:
                        {
                            float fremp = (float)CommandHelper.GetActionProperty(SelectedAction.ID, 
                                EnumPropertyType.EPT_Action_SubTitles_Rotation, 0);
                            fRetValue = (float)fremp;
                        }
                        break;

                    case EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeightTimeLine:
                        {
                            // Full-body IK effector weights are also action properties, read by
                            // action ID with frame argument 0.
                            float fValue = (float)CommandHelper.GetActionProperty(SelectedAction.ID,
                                EnumPropertyType.EPT_Action_FullBodyIK_EffectorPosWeight, 0);
                            fRetValue = fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeightTimeLine:
                        {
                            float fValue = (float)CommandHelper.GetActionProperty(SelectedAction.ID,
                                EnumPropertyType.EPT_Action_FullBodyIK_EffectorRotWeight, 0);
                            fRetValue = fValue;
                        }
                        break;



                    case EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine:
                        {
                            // Track-blur values are post-render parameters, read like the bloom
                            // and HDR values.
                            KPostRenderParam postRenderParam 
                                = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleDist);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine:
                        {
                            KPostRenderParam postRenderParam
                                = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleStrength);
                            fRetValue = postRenderParam.fValue;
                        }
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine:
                        // Screen-effect values are action properties read by action ID with frame
                        // 0. The cast throws if the stored value is not a boxed float.
                        float ScreenSFX_X = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_X, 0);
                        fRetValue = ScreenSFX_X;
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine:
                        float ScreenSFX_Y = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_Y, 0);
                        fRetValue = ScreenSFX_Y;
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine:
                        // The scale components are read as separate scalar properties, one per
                        // curve, rather than as one vector indexed by Index.
                        float ScreenSFX_SCALE_X = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X, 0);
                        fRetValue = ScreenSFX_SCALE_X;
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine:
                        float ScreenSFX_SCALE_Y = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y, 0);
                        fRetValue = ScreenSFX_SCALE_Y;
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine:
                        float ScreenSFX_SCALE_Z = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z, 0);
                        fRetValue = ScreenSFX_SCALE_Z;
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine:
                        float ScreenSFX_PLAY_SPEED = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED, 0);
                        fRetValue = ScreenSFX_PLAY_SPEED;
                        break;

                    case EnumPropertyType.EPT_Action_ScreenSFX_AlphaTimeLine:
                        float ScreenSFX_Alpha = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_Alpha, 0);
                        fRetValue = ScreenSFX_Alpha;
                        break;

                    case EnumPropertyType.EPT_Action_GlobalSFX_SFXAlphaTimeLine:
                        // Global effect alpha uses the same action-property lookup.
                        float GlobalSFX_SFXAlpha = (float)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha, 0);
                        fRetValue = GlobalSFX_SFXAlpha;
                        break;


                    // All face-lift curves share one array of face parameters on the actor. The
                    // position of the case's enum member after the first face-lift member gives
                    // the array slot.
                    case EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_ZuoyanKaiheTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_YouyanKaiheTimeLine:
                    case EnumPropertyType.EPT_Action_FaceLift_XiabaKaiheTimeLine:
                    {
                        // The whole array is fetched on every lookup, with frame argument 0. The
                        // cast throws if the engine returns something other than a float array.
                        float[] mFaceParams = (float[])CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
                        // This relies on the face-lift enum members being numbered consecutively,
                        // in the same order as the engine's array. The first member gives slot 0,
                        // and a member declared n places later gives n. A slot past the array's
                        // end throws into the catch.
                        int index = (int)GroupType - (int)EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine;
                        fRetValue = mFaceParams[index];
                    }
                        break;
                    // Meta-bone curves work the same way against a separate meta-face parameter
                    // array, with slots counted from ForeHeadTY.
                    case EnumPropertyType.EPT_Action_MetaBone_ForeHeadTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ForeHeadTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_AppleTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_AppleTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_AppleTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinEdgeTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinEdgeTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinEdgeTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinBottomTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinBottomTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinBottomTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ForeHeadRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_AppleRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_AppleRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_AppleRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinBottomRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MalarSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_CheekSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinEdgeSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinEdgeSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinEdgeSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinBottomSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ChinBottomSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowGrpTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowMiddleTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowMiddleTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowMiddleRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowGrpRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowStartSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_ElbowEndSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseGrpTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseGrpTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseTipTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseTipTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBridgeTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBridgeTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBottomTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBottomTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseGrpRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseTipRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBridgeRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBottomRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseGrpSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseGrpSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseGrpSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseTipSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseTipSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseEdgeSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBridgeSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBridgeSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBridgeSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBottomSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_NoseBottomSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MouthGrpTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MouthGrpTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthGrpTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthGrpTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthGrpTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthGrpTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_modiolusTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_modiolusTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_modiolusTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UpMouthMTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UpMouthMTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthMTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthMTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MouthGrpRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthGrpRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthGrpRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_modiolusRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_modiolusRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_modiolusRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UpMouthMRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthMRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MouthGrpSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MouthGrpSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_MouthGrpSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthGrpSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthGrpSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthGrpSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthGrpSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UpMouthMSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UpMouthMSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UpMouthMSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_UMouthSideSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthMSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthMSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthMSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_DMouthSideSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpTYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeUTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeUTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeDTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeDTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeITXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeITZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeOTXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeOTZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeURYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeURXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeDRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeDRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeIRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeIRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeIRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeORYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeORXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeGrpSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeUSXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeUSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeUSZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeDSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeISYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeOSYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeLashURZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeLashURXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeLashURYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeLashDRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeLashDRXTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeLashDRYTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeBallRZTimeLine:
                    case EnumPropertyType.EPT_Action_MetaBone_EyeBallRXTimeLine:
                    {
                        // The meta-face parameters of the actor's object, fetched whole with frame
                        // argument 0.
                        float[] MetaBoneParams = (float[])CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Object_Actor_MetaFaceParams, 0);
                        // The slot is GroupType minus ForeHeadTY, so the enum order of these
                        // members must match the array's order. ForeHeadTY itself is slot 0.
                        int index = (int)GroupType - (int)EnumPropertyType.EPT_Action_MetaBone_ForeHeadTYTimeLine;
                        fRetValue = MetaBoneParams[index];
                    }
                        break;
                    // Meta-pose curves index a third array, the face pose parameters, with slots
                    // counted from L_brow_raiseIn.
                    case EnumPropertyType.EPT_Action_MetaPose_L_brow_raiseInTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_brow_raiseInTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_brow_raiseOutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_brow_raiseOutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_brow_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_brow_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_brow_lateralTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_brow_lateralTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_squintInnerTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_squintInnerTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_cheekRaiseTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_cheekRaiseTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_blink_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_blink_OutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_blink_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_blink_OutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_pupil_OutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_pupil_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_pupil_OutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R__eye_pupil_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_eye_rotate_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_eye_rotate_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_nose_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_nose_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_nose_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_nose_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_nose_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_nose_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_nose_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_nose_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_mouth_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_mouth_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_mouth_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_mouth_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_upperLipRaiseTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_upperLipRaiseTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_sharpCornerPullTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_sharpCornerPullTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_cornerPullTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_cornerPullTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_dimpleTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_dimpleTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_cornerDepressTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_cornerDepressTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_stretchTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_stretchTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lowerLipDepressTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lowerLipDepressTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_suckBlow_OutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_suckBlow_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_suckBlow_OutTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_suckBlow_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_purseUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_purseUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_purseDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_purseDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_towardsUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_towardsUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_towardsDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_towardsDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_funnelUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_funnelUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_funnelDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_funnelDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsTogetherUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsTogetherUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsTogetherDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsTogetherDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_pressUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_pressUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_pressDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_pressDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsBlowTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsBlowTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_tightenUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_tightenUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_tightenDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_tightenDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipsPressUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipsPressUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipBiteUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipBiteUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipBiteDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipBiteDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyOuterUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyInnerUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_mouth_stickyUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyInnerUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyOuterUTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyOuterDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_stickyInnerDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_mouth_stickyDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyInnerDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_stickyOuterDTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_lipStickyTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_lipStickyTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_inOut_outTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_inOut_inTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_narrowWide_outTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_narrowWide_inTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_roll_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_pressTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_tongue_tip_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_jaw_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_jaw_rightTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_jaw_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_jaw_clenchTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_jaw_clenchTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_jaw_fwdBack_outTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_jaw_fwdBack_inTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_upperteeth_fwdBack_outTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_upperteeth_fwdBack_inTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_lowerteeth_fwdBack_outTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_lowerteeth_fwdBack_inTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_brow_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_brow_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_L_mouth_corner_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_R_mouth_corner_InTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_eye_upTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_eye_downTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_eye_leftTimeLine:
                    case EnumPropertyType.EPT_Action_MetaPose_C_eye_rightTimeLine:
                    {
                        // The pose parameter array of the actor's object, with frame argument 0.
                        float[] PoseParams = (float[])CommandHelper.GetObjectProperty(SelectedAction.ObjectID, EnumPropertyType.EPT_Object_Actor_MetaFacePoseParams, 0);
                        // The same consecutive-enum rule applies: L_brow_raiseIn is slot 0, and
                        // each later member must sit at its matching array position.
                        int index = (int)GroupType - (int)EnumPropertyType.EPT_Action_MetaPose_L_brow_raiseInTimeLine;
                        fRetValue = PoseParams[index];
                    }
                        break;
                    // Material curves. The timeline supplies the part and subset of the material,
                    // and the object's type decides which lookup to use.
                    case EnumPropertyType.EPT_Action_Material_TimeLine:
                        {
                            // The as-cast yields null for a timeline of another type, and the next
                            // line then throws into the catch.
                            TimeLine.KTimeLineMaterial mtlTimeLine = timeLine as TimeLine.KTimeLineMaterial;
                            uint uPartId = mtlTimeLine.Material.PartID;
                            uint uSubsetId = mtlTimeLine.Material.ID;
                            uint uObjectId = SelectedAction.ObjectID;

                            // If no element exists for the object, element is null, and reading
                            // its MovieObject throws into the catch.
                            KElement element = PlotDataManager.Instance.GetElementByObjectID(uObjectId);

                            // Object types other than actor, material and decal pass both tests
                            // below, leaving fRetValue unchanged while GetValue still returns
                            // true.
                            EnumObjectType myType = element.MovieObject.Type;
                            if (myType == EnumObjectType.MOT_ACTOR || myType == EnumObjectType.MOT_MATERIAL)
                            {
                                // A PartID of uint.MaxValue marks a material with no part, so the
                                // subset-only overload is used. Any other PartID selects the
                                // part-and-subset overload.
                                if (uPartId == uint.MaxValue)
                                {
                                    fRetValue = GetMaterialValue(uSubsetId, frameTimeLine, SelectedAction);
                                }
                                else
                                {
                                    fRetValue = GetMaterialValue(uPartId, uSubsetId, frameTimeLine, SelectedAction);
                                }
                            }
                            else if (myType == EnumObjectType.MOT_DECAL)
                            {
                                // Decals have a single material here, so neither part nor subset
                                // is passed.
                                fRetValue = GetDecalMaterialValue(frameTimeLine, SelectedAction);
                            }

                        } break;
                    // Global light direction. The action's MainLightState picks the light: 0 means
                    // the sun and any other value means the moon.
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine:
                        float fDirX = 0;
                        float fDirY = 0;
                        float fDirZ = 0;
                        // MainLightState is read by action ID and unboxed as int. The cast throws
                        // if it is stored as another type.
                        if ((int)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState, 0) == 0)
                        {
                            KEnvironmentManager.Instance.GetSunLightDirection(ref fDirX, ref fDirY, ref fDirZ);
                        }
                        else
                        {
                            KEnvironmentManager.Instance.GetMoonLightDirection(ref fDirX, ref fDirY, ref fDirZ);
                        }
                        // Index 0, 1 or 2 picks X, Y or Z of the chosen light's direction.
                        float[] Value = new float[3] { fDirX, fDirY, fDirZ };
                        fRetValue = Value[(int)frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine:
                        // The diffuse colour follows the same sun-or-moon choice. Each channel is
                        // then scaled by 255.
                        Color ColorValue;
                        if ((int)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState, 0) == 0)
                        {
                            ColorValue = KEnvironmentManager.Instance.GetSunLightDiffuseColor();
                        }
                        else
                        {
                            ColorValue = KEnvironmentManager.Instance.GetMoonLightDiffuseColor();
                        }
                        D3DCOLORVALUE DiffuseColor = Helper.ColorToD3DColorValue(ColorValue);
                        // Channels end up in R, G, B, A order for Index 0 to 3, so a red channel
                        // of 1.0 at Index 0 returns 255.
                        float[] rgbaDiffuseColor = new float[4] { DiffuseColor.r * 255.0f, DiffuseColor.g * 255.0f, DiffuseColor.b * 255.0f, DiffuseColor.a * 255.0f };
                        fRetValue = rgbaDiffuseColor[(int)frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine:
                        // Diffuse intensity also follows MainLightState, with 0 for the sun and
                        // otherwise the moon.
                        if ((int)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState, 0) == 0)
                        {
                            fRetValue = KEnvironmentManager.Instance.GetSunLightDiffuseIntensity();
                        }
                        else
                        {
                            fRetValue = KEnvironmentManager.Instance.GetMoonLightDiffuseIntensity();
                        }
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine:
                        // Env-map intensity and saturation have no sun-or-moon split and ignore
                        // the action.
                        fRetValue = KEnvironmentManager.Instance.GetEnvMapIntensity();
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine:
                        fRetValue = KEnvironmentManager.Instance.GetEnvMapSaturation();
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_SpecularColorTimeLine:
                        Color SpecularColorValue;
                        // The specular colour follows the same sun-or-moon choice as the diffuse
                        // colour.
                        if ((int)CommandHelper.GetActionProperty(SelectedAction.ID, EnumPropertyType.EPT_Action_EnvGlobalLight_MainLightState, 0) == 0)
                        {
                            SpecularColorValue = KEnvironmentManager.Instance.GetSunLightSpecularColor();
                        }
                        else
                        {
                            SpecularColorValue = KEnvironmentManager.Instance.GetMoonLightSpecularColor();
                        }
                        // The specular colour is converted and scaled by 255 before Index picks a
                        // channel.
                        D3DCOLORVALUE SpecularColor = Helper.ColorToD3DColorValue(SpecularColorValue);
                        float[] rgbaSpecularColor = new float[4] { SpecularColor.r * 255.0f, SpecularColor.g * 255.0f, SpecularColor.b * 255.0f, SpecularColor.a * 255.0f };
                        fRetValue = rgbaSpecularColor[(int)frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_SkyLightColorTimeLine:
                        // The sky, common and ambient light colours are global values, scaled by
                        // 255 in the same way.
                        D3DCOLORVALUE SkyLightColor = Helper.ColorToD3DColorValue(KEnvironmentManager.Instance.GetSkyLightColor());
                        float[] rgbaSkyLightColor = new float[4] { SkyLightColor.r * 255.0f, SkyLightColor.g * 255.0f, SkyLightColor.b * 255.0f, SkyLightColor.a * 255.0f };
                        fRetValue = rgbaSkyLightColor[(int)frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_CommonLightColorTimeLine:
                        D3DCOLORVALUE CommonLightColor = Helper.ColorToD3DColorValue(KEnvironmentManager.Instance.GetCommonLightColor());
                        float[] rgbaCommonLightColor = new float[4] { CommonLightColor.r * 255.0f, CommonLightColor.g * 255.0f, CommonLightColor.b * 255.0f, CommonLightColor.a * 255.0f };
                        fRetValue = rgbaCommonLightColor[(int)frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientLightColorTimeLine:
                        D3DCOLORVALUE AmbientLightColor = Helper.ColorToD3DColorValue(KEnvironmentManager.Instance.GetAmbientLightColor());
                        float[] rgbaAmbientLightColor = new float[4] { AmbientLightColor.r * 255.0f, AmbientLightColor.g * 255.0f, AmbientLightColor.b * 255.0f, AmbientLightColor.a * 255.0f };
                        fRetValue = rgbaAmbientLightColor[(int)frameTimeLine.Index];
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_SpecularIntensityTimeLine:
                        fRetValue = KEnvironmentManager.Instance.GetSunLightSpecularIntensity();
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_SkyLightIntensityTimeLine:
                        // The sky, common and ambient intensities are global scalars returned as
                        // read.
                        fRetValue = KEnvironmentManager.Instance.GetSkyLightIntensity();
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_CommonLightIntensityTimeLine:
                        fRetValue = KEnvironmentManager.Instance.GetCommonLightIntensity();
                        break;
                    case EnumPropertyType.EPT_Action_EnvGlobalLight_AmbientLightIntensityTimeLine:
                        fRetValue = KEnvironmentManager.Instance.GetAmbientLightIntensity();
                        break;

                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine:
                        {
                            // Per-actor environment lighting. The action stores which actor's
                            // settings to read. The environment manager returns a boxed value for
                            // each property type, which is unboxed here as float or cast to Color.
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            // Colour properties come back as a Color, are converted and scaled by
                            // 255, and are then picked by Index 0 to 3.
                            D3DCOLORVALUE actorAmbientLightColor = Helper.ColorToD3DColorValue((Color)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, index));
                            float[] rgbAmbientLightColor = new float[4] { actorAmbientLightColor.r * 255.0f, actorAmbientLightColor.g * 255.0f, actorAmbientLightColor.b * 255.0f, actorAmbientLightColor.a * 255.0f };
                            fRetValue = rgbAmbientLightColor[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            D3DCOLORVALUE actorCommonLightColor = Helper.ColorToD3DColorValue((Color)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, index));
                            float[] rgbCommonLightColor = new float[4] { actorCommonLightColor.r * 255.0f, actorCommonLightColor.g * 255.0f, actorCommonLightColor.b * 255.0f, actorCommonLightColor.a * 255.0f };
                            fRetValue = rgbCommonLightColor[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            D3DCOLORVALUE actorDiffuseColor = Helper.ColorToD3DColorValue((Color)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, index));
                            float[] rgbDiffuseColor = new float[4] { actorDiffuseColor.r * 255.0f, actorDiffuseColor.g * 255.0f, actorDiffuseColor.b * 255.0f, actorDiffuseColor.a * 255.0f };
                            fRetValue = rgbDiffuseColor[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            D3DCOLORVALUE actorSkyLightColor = Helper.ColorToD3DColorValue((Color)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, index));
                            float[] rgbSkyLightColor = new float[4] { actorSkyLightColor.r * 255.0f, actorSkyLightColor.g * 255.0f, actorSkyLightColor.b * 255.0f, actorSkyLightColor.a * 255.0f };
                            fRetValue = rgbSkyLightColor[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            D3DCOLORVALUE actorSpecularColor = Helper.ColorToD3DColorValue((Color)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, index));
                            float[] rgbSpecularColor = new float[4] { actorSpecularColor.r * 255.0f, actorSpecularColor.g * 255.0f, actorSpecularColor.b * 255.0f, actorSpecularColor.a * 255.0f };
                            fRetValue = rgbSpecularColor[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            // The rotation angle is returned as stored, with no unit conversion.
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapRotationAngleTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapShadowDarkValueTimeLine, index);
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine:
                        {
                            int index = (int)SelectedAction[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                            fRetValue = (float)KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapProbeMixTimeLine, index);
                            break;
                        }


                    case EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine:
                        {
                            // Wind direction, gusting and random wind come back as float arrays
                            // indexed by component. Intensity and clothing adaption come back as
                            // single floats. Casting a value to the other shape throws into the
                            // catch.
                            float[] fRetVector = (float[])KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine);
                            fRetValue = fRetVector[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine:
                        {
                            // A scalar wind value, so Index is not used.
                            float fRetVector = (float)KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine);
                            fRetValue = fRetVector;
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine:
                        {
                            float[] fRetVector = (float[])KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_GustingTimeLine);
                            fRetValue = fRetVector[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine:
                        {
                            float[] fRetVector = (float[])KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_RandomWindTimeLine);
                            fRetValue = fRetVector[(int)frameTimeLine.Index];
                            break;
                        }
                    case EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine:
                        {
                            float fRetVector = (float)KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_ClothingWindAdaptionTimeLine);
                            fRetValue = fRetVector;
                            break;
                        }


                    case EnumPropertyType.EPT_Action_ILV_DiffLodSmoothFilterBeginPosScaleTimeline:
                        {
                            // The indirect light volume settings form one global descriptor filled
                            // by the engine. Each case takes one field from it.
                            IndirectLightVolumeDescCLR ilvDesc = new IndirectLightVolumeDescCLR();
                            EngineLayer.environment.GetIndirectLightVolumeParam(ref ilvDesc);
                            fRetValue = ilvDesc.fDiffLodSmoothFilterBeginPosScale;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_ILV_IndirectLightVolumeWeightTimeline:
                        {
                            IndirectLightVolumeDescCLR ilvDesc = new IndirectLightVolumeDescCLR();
                            EngineLayer.environment.GetIndirectLightVolumeParam(ref ilvDesc);
                            fRetValue = ilvDesc.fIndirectLightVolumeWeight;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_ILV_JitterPrevWeightTimeline:
                        {
                            IndirectLightVolumeDescCLR ilvDesc = new IndirectLightVolumeDescCLR();
                            EngineLayer.environment.GetIndirectLightVolumeParam(ref ilvDesc);
                            fRetValue = ilvDesc.fJitterPrevWeight;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_ILV_LocalLightAffectTimeline:
                        {
                            IndirectLightVolumeDescCLR ilvDesc = new IndirectLightVolumeDescCLR();
                            EngineLayer.environment.GetIndirectLightVolumeParam(ref ilvDesc);
                            fRetValue = ilvDesc.fLocalLightAffect;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_ILV_MainLightAffectTimeline:
                        {
                            IndirectLightVolumeDescCLR ilvDesc = new IndirectLightVolumeDescCLR();
                            EngineLayer.environment.GetIndirectLightVolumeParam(ref ilvDesc);
                            fRetValue = ilvDesc.fMainLightAffect;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_ILV_SurfelAlbedoIntensityTimeline:
                        {
                            IndirectLightVolumeDescCLR ilvDesc = new IndirectLightVolumeDescCLR();
                            EngineLayer.environment.GetIndirectLightVolumeParam(ref ilvDesc);
                            fRetValue = ilvDesc.fSurfelAlbedoIntensity;
                        };
                        break;

                    case EnumPropertyType.EPT_Action_Filter_FilterIntensityTimeLine:
                        {
                            // Filter values are properties of the filter manager singleton and are
                            // returned as they are.
                            fRetValue = KFilterManager.Instance.FilterIntensity;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_ColorGradeGainTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.ColorGradeGain;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_ColorGradeContrastTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.ColorGradeContrast;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_ColorGradeSaturationTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.ColorGradeSaturation;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_VignetteIntensityTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.VignetteIntensity;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_GrainIntensityTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.GrainIntensity;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_FixedExposureTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.FixedExposure;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_BloomThresholdTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.BloomThreshold;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_ChromaticAberrationIntensityTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.ChromaticAmberrationIntensity;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_RoughnessMulFactorTimeLine:
                        {
                            fRetValue = KFilterManager.Instance.RoughnessMulFactor;
                        }
                        break;

                    //星轨天气
                    case EnumPropertyType.EPT_Action_RealSys_AutoStarTrailsDayTime_TimeLine:
                        {
                            float dayTime = 0;
                            // The star-trail day time is returned through an out parameter.
                            KEnvironmentManager.Instance.GetEnvRealSysAutoStarTrailsDayTime(out dayTime);
                            fRetValue = (float)dayTime;
                            break;
                        }
                    //TrueSkyDayTime
                    case EnumPropertyType.EPT_Action_TrueSky_DayTimeTimeline:
                        {
                            // The TrueSky day time is read from the main scene, independent of the
                            // action and the frame.
                            fRetValue = EngineLayer.MainScene.GetTrueSkyDayTime();
                            break;
                        }


                    //FogVolume
                    case EnumPropertyType.EPT_Action_FogVolume_Intensity:
                        {
                            // Each fog-volume case fills one global descriptor per call and
                            // returns a single field.
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fIntensity;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_FogVolume_Softness:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fSoftness;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_FogVolume_Jitter:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fJitter;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_FogVolume_IterationStepSize:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fIterationStepSize;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_FogVolume_DrawDistance:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            
                            fRetValue = fogDesc.fDrawDistance;
                        };
                        break;
                    case EnumPropertyType.EPT_Action_FogVolume_FogColor:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            // 转化为浮点数
                            int nA = Helper.ToIntColor(fogDesc.v4FogColor.alpha);
                            int nR = Helper.ToIntColor(fogDesc.v4FogColor.red);
                            int nG = Helper.ToIntColor(fogDesc.v4FogColor.green);
                            int nB = Helper.ToIntColor(fogDesc.v4FogColor.blue);

                            // Each channel is converted by Helper.ToIntColor and stored in R, G,
                            // B, A order, so Index 3 gives alpha even though alpha is read first.
                            float[] fv = new float[] { nR, nG, nB, nA };
                            fRetValue = fv[(int)frameTimeLine.Index];
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_FogVisibility:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();

                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fFogVisibility;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_AmibentColor:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            // 转化为浮点数
                            int nA = Helper.ToIntColor(fogDesc.v4AmibentColor.alpha);
                            int nR = Helper.ToIntColor(fogDesc.v4AmibentColor.red);
                            int nG = Helper.ToIntColor(fogDesc.v4AmibentColor.green);
                            int nB = Helper.ToIntColor(fogDesc.v4AmibentColor.blue);

                            // The ambient colour uses the same conversion and R, G, B, A ordering.
                            float[] fv = new float[] { nR, nG, nB, nA };
                            fRetValue = fv[(int)frameTimeLine.Index];
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Absorption:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fAbsorption;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_HeightAbsorption:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fHeightAbsorption;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_DirectionalLightColor:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            // 转成浮点数位
                            int nA =Helper.ToIntColor( fogDesc.v4DirectionalLightColor.alpha);
                            int nR = Helper.ToIntColor(fogDesc.v4DirectionalLightColor.red);
                            int nG = Helper.ToIntColor(fogDesc.v4DirectionalLightColor.green);
                            int nB = Helper.ToIntColor(fogDesc.v4DirectionalLightColor.blue);

                            // The directional light colour is converted and ordered in the same
                            // way as the other fog colours.
                            float[] fv = new float[] { nR , nG , nB , nA };
                            fRetValue = fv[(int)frameTimeLine.Index];
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_DirectionalLightDistance:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fDirectionaLightDistance;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_DirectionalLightDensity:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fDirectionaLightDensity;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_NoiseScale:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fScale;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Scroll:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            // Scroll is a three-component vector: Index 0 to 2 picks x, y or z,
                            // and Index 3 throws.
                            float[] value = {fogDesc.v3Scroll.x, fogDesc.v3Scroll.y, fogDesc.v3Scroll.z };
                            fRetValue = value[(int)frameTimeLine.Index];
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Swirl:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fSwirl;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_RotationSpeed:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fRotationSpeed;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Rotation:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fRotation;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Coverage:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fCoverage;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Contrast:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fContrast;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_Density:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fDensity;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_BaseTiling:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fBaseTiling;
                        }; break;
                    case EnumPropertyType.EPT_Action_FogVolume_BaseSpeed:
                        {
                            FogVolumeDescCLR fogDesc = new FogVolumeDescCLR();
                            EngineLayer.environment.GetFogVolumeParam(ref fogDesc);
                            fRetValue = fogDesc.fBaseSpeed;
                        }; break;
                    // These property types are accepted but not read. They break with fRetValue
                    // unchanged, and GetValue returns true, unlike unlisted types.
                    case EnumPropertyType.EPT_Action_EnvLight_Color0:
                    case EnumPropertyType.EPT_Action_EnvLight_Color1:
                    case EnumPropertyType.EPT_Action_EnvLight_Color2:
                    case EnumPropertyType.EPT_Action_EnvLight_Color3:
                    case EnumPropertyType.EPT_Action_EnvLight_Color4:
                    case EnumPropertyType.EPT_Action_EnvLight_Color5:
                    case EnumPropertyType.EPT_Action_EnvLight_Color6:
                    case EnumPropertyType.EPT_Action_EnvLight_Direction:
                    case EnumPropertyType.EPT_Action_EnvFog_Color:
                    case EnumPropertyType.EPT_Action_EnvFog_StartValue:
                    case EnumPropertyType.EPT_Action_EnvFog_EndValue:
                    case EnumPropertyType.EPT_Action_EnvLensFlare_Visibility:
                        break;
                    // Any other property type is reported as unsupported by returning false, with
                    // fRetValue untouched.
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                // An exception from any case is shown to the user with its message and turned into
                // a false return. fRetValue keeps whatever it held when the exception occurred.
                MessageBox.Show("KFrameKeyHelper::GetValue " + e.Message);
                return false;
            }
            // Reached by every handled case, including those that broke out early without
            // assigning fRetValue.
            return true;
        }

        //根据材质类型，得到材质参数
        private static float _GetMaterialValue(KMaterial mtl, KFrameTimeLine frameTimeLine)
        {
            // Reads one scalar from a material parameter. It returns 0 for a null material or for
            // a parameter type not handled below.
            float fRet = 0.0f;
            if (mtl == null)
            {
                return fRet;
            }

            // The parameter is looked up by the name of the curve's parent timeline, so that
            // timeline must be named after a material parameter.
            MTL_PARAM param = mtl[frameTimeLine.Parent.Name];
            // ParamType is stored as a number and cast to EnumMtlInsParamType to choose how
            // ParamValue is unpacked.
            switch ((EnumMtlInsParamType)param.ParamType)
            {
                case EnumMtlInsParamType.MPT_Float:
                    // A single float is returned as is; Index is ignored.
                    fRet = (float)param.ParamValue;
                    break;
                case EnumMtlInsParamType.MPT_Float2:
                case EnumMtlInsParamType.MPT_Float3:
                case EnumMtlInsParamType.MPT_Float4:
                    {
                        // Two-, three- and four-float parameters share KVectorBase, and Index
                        // picks from ValueArray. If ParamValue is not a KVectorBase, Vxf is null
                        // and the next line throws.
                        KVectorBase Vxf = param.ParamValue as KVectorBase;
                        fRet = Vxf.ValueArray[frameTimeLine.Index];
                    } break;
                case EnumMtlInsParamType.MPT_Color:
                    {
                        Color color = (Color)param.ParamValue;
                        D3DCOLORVALUE value = Helper.ColorToD3DColorValue(color);
                        // Colour parameters are scaled to 0 to 255 like the light colours, in R,
                        // G, B, A order, so a channel of 1.0 gives 255.
                        float[] RGBColor = new float[4] { value.r * 255.0f, value.g * 255.0f, value.b * 255.0f, value.a * 255.0f };

                        fRet = RGBColor[frameTimeLine.Index];
                    } break;
            }


            return fRet;
        }

        //得到actor节点材质类的属性值
        private static float GetMaterialValue(uint uPartId, uint uSubsetId, KFrameTimeLine frameTimeLine, KAction SelectedAction)
        {
            // Reads a material value for one part and subset of the action's object. Only
            // EAT_Material actions are read; any other action type gives 0.
            float fRet = 0.0f;
            uint uObjectId = SelectedAction.ObjectID;
            if (SelectedAction.Type == EnumActionType.EAT_Material)
            {
                // The three-argument lookup takes the object, part and subset IDs. A null result
                // becomes 0 in _GetMaterialValue.
                KMaterial mtl = CommandHelper.GetMaterialParam(uObjectId, uPartId, uSubsetId);
                fRet = _GetMaterialValue(mtl, frameTimeLine);
            }
            return fRet;
        }

        //得到动作单材质类属性值
        private static float GetMaterialValue(uint uSubsetId, KFrameTimeLine frameTimeLine, KAction SelectedAction)
        {
            // The subset-only lookup used when the timeline's PartID is uint.MaxValue.
            // Non-material actions give 0.
            float fRet = 0.0f;
            uint uObjectId = SelectedAction.ObjectID;
            if (SelectedAction.Type == EnumActionType.EAT_Material)
            {
                // GetMaterailParam is the two-argument lookup, distinct from the three-argument
                // GetMaterialParam used when a part is given.
                KMaterial mtl = CommandHelper.GetMaterailParam(uObjectId, uSubsetId);
                fRet = _GetMaterialValue(mtl, frameTimeLine);
            }
            return fRet;
        }

        //得到贴花材质类属性值
        private static float GetDecalMaterialValue(KFrameTimeLine frameTimeLine, KAction SelectedAction)
        {
            // The decal lookup needs only the object ID. Non-material actions give 0.
            float fRet = 0.0f;
            uint uObjectId = SelectedAction.ObjectID;
            if (SelectedAction.Type == EnumActionType.EAT_Material)
            {
                KMaterial mtl = CommandHelper.GetDecalMaterialPram(uObjectId);
                fRet = _GetMaterialValue(mtl, frameTimeLine);
            }
            return fRet;
        }


        #region 获取轨迹上的数据的相对位置
        /// <summary>
        /// Expresses a point relative to the parent of the action's object at a frame. The point is
        /// wrapped in a TRS with no rotation and unit scale, CommandHelper.GetRelativeRTS combines
        /// it with the parent's EPT_Object_Trans, and only the resulting translation is kept.
        /// Without a parent, or when the parent's object ID is uint.MaxValue, the point is returned
        /// unchanged.
        /// </summary>
        private static Positon3D _GetRelativePosition
            (Positon3D orgPos, uint uTimeShaftFrame,
            KAction SelectedAction)
        {
            // Starts as a copy of the input, so the paths without a parent return the original
            // coordinates.
            Positon3D orgLocalPos = new Positon3D();
            orgLocalPos.X = orgPos.X;
            orgLocalPos.Y = orgPos.Y;
            orgLocalPos.Z = orgPos.Z;
            // Only assigned when a parent is found.
            RTS_Movie matRel = new RTS_Movie();


            {

                // With unit scale and zero rotation, the relative result depends only on the point
                // and the parent's transform.
                KTRSValue childValue = new KTRSValue()
                {
                    TranX = orgPos.X,
                    TranY = orgPos.Y,
                    TranZ = orgPos.Z,
                    ScaleX = 1.0f,
                    ScaleY = 1.0f,
                    ScaleZ = 1.0f,
                    RotationX = 0.0f,
                    RotationY = 0.0f,
                    RotationZ = 0.0f
                };

                uint uObjectId = SelectedAction.ObjectID;
                // A ParentID of uint.MaxValue marks an element with no parent. If no element
                // exists for the object, this dereference throws; inside GetValue that is caught.
                uint uParentId = PlotDataManager.Instance.PlotData.GetElementByObjectId(uObjectId).ParentID;
                if (uParentId != uint.MaxValue)
                {
                    // The parent element is looked up by element ID, and its engine object ID is
                    // then used for the transform query.
                    uint uParentObjectId = PlotDataManager.Instance.GetElement(uParentId).MovieObject.ID;
                    if (uParentObjectId != uint.MaxValue)
                    {
                        // The parent's EPT_Object_Trans is taken at the same frame, so the
                        // relative position follows the parent's animation over time.
                        KTRSValue ParentValue = (KTRSValue)CommandHelper.GetObjectProperty(uParentObjectId,
                            EnumPropertyType.EPT_Object_Trans, uTimeShaftFrame);
                        // Only Trans of the relative RTS is read back; the rotation and scale of
                        // the result are discarded.
                        matRel = CommandHelper.GetRelativeRTS(ParentValue.TRS, childValue.TRS);
                        orgLocalPos.X = matRel.Trans.x;
                        orgLocalPos.Y = matRel.Trans.y;
                        orgLocalPos.Z = matRel.Trans.z;
                    }
                }
            }
            return orgLocalPos;
        }
        #endregion

        private static float[] GetEditorCameraPos(uint uTimeShaftFrame, KAction SelectedAction)
        {
            // The editor camera state arrives as one packed array, and EditorData exposes the
            // position, look-at and roll fields from it.
            float[] fResult = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
            EditorData data = new EditorData();
            data.CameraPosAnLookAtRoll = fResult;

            // The camera position is made relative to the parent of the action's object at the
            // frame.
            Positon3D RelPos = _GetRelativePosition(new Positon3D() { X = data.m_CameraPosX, Y = data.m_CameraPosY, Z = data.m_CameraPosZ },
                uTimeShaftFrame, SelectedAction);
            return new float[3] { RelPos.X, RelPos.Y, RelPos.Z };
        }

        private static float[] GetEditorCameraLookAt(uint uTimeShaftFrame, KAction SelectedAction)
        {
            // The same packed array is read, but the look-at point is taken instead of the
            // position.
            float[] fResult = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
            EditorData data = new EditorData();
            data.CameraPosAnLookAtRoll = fResult;

            // The look-at point is also made parent-relative, matching the non-System branch of
            // the look-at case.
            Positon3D RelPos = _GetRelativePosition(new Positon3D() { X = data.m_CameraLookAtX, Y = data.m_CameraLookAtY, Z = data.m_CameraLookAtZ },
                uTimeShaftFrame, SelectedAction);
            return new float[3] { RelPos.X, RelPos.Y, RelPos.Z };
        }

        private static float[] GetEditorCameraRotation()
        {
            // Returned raw and not made parent-relative. GetValue converts each component from
            // radians to degrees.
            float[] fResult = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraRotation);
            return fResult;
        }
    }
}
