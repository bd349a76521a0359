/*
 * Loads every property template table once, when the singleton is first created, and serves them
 * by instance type and index. The constructor pairs m_ObjectFileName with m_ObjectType and
 * m_ActionFileName with m_ActionType by array position. It reads each tab file through
 * FileHelper.ReadTabFile and stores the table under the enum's integer value, and it also loads
 * one plot table under key 0 plus default object and action tables. GetTemplate picks the map for
 * the instance type and falls back to the default table when an object or action index has no
 * entry. Every read happens in the constructor, so the files are not read again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace MovieEditor.DataLayer
{
    public class PropertyTemplate
    {
        /// <summary>
        /// Built by the static field initializer, so all template files are read the first time the
        /// class is touched, before Instance can return. An exception thrown while reading surfaces
        /// through type initialization as a TypeInitializationException.
        /// </summary>
        private static PropertyTemplate s_Template = new PropertyTemplate();
        /// <summary>
        /// Returns the one instance built at type initialization; nothing in this class rebuilds
        /// it.
        /// </summary>
        public static PropertyTemplate Instance{
            get{
                return s_Template ;
            }
        }
        /// <summary>
        /// Keyed by (int)EnumObjectType, the same value KObject.Create stores as an object's
        /// template index.
        /// </summary>
        private Dictionary<int,DataTable> m_mapObjectTemplate = new Dictionary<int,DataTable>();
        /// <summary>
        /// Keyed by (int)EnumActionType; several keys hold tables read from the same file.
        /// </summary>
        private Dictionary<int,DataTable> m_mapActionTemplate = new Dictionary<int,DataTable>();
        /// <summary>
        /// Holds a single table under key 0, because GetTemplate ignores the index for plots.
        /// </summary>
        private Dictionary<int,DataTable> m_mapPlotTemplate = new Dictionary<int,DataTable>();
        /// <summary>
        /// Returned for any action index missing from m_mapActionTemplate.
        /// </summary>
        private DataTable m_DefaultActionTemplate;
        /// <summary>
        /// Returned for any object index missing from m_mapObjectTemplate.
        /// </summary>
        private DataTable m_DefaultObjTemplate;

        /// <summary>
        /// Entry i belongs to m_ObjectType[i]; both arrays hold 20 entries in the same order, so a
        /// new object template needs its file and its type added at the same position in both
        /// arrays.
        /// </summary>
        private string[] m_ObjectFileName = { 
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectActor.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectCamera.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectGlobal.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectDataTrack.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectTrackPoint.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectDirector.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectNode.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectPlayer.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectGroup.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectPointLight.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectMaterial.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectDirectionalLight.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectSpotLight.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectDecal.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectRectLight.tab" ,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectSceneNode.tab",
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectFlexEffectFluid.tab",
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectFlexEffectRag.tab",
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectWwise.tab",
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ObjectMaterialVolume.tab"
        };
        /// <summary>
        /// The constructor loops over the file array's length and indexes this array with the same
        /// counter. This array must be at least as long, or construction throws
        /// IndexOutOfRangeException. A repeated type would make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private EnumObjectType[] m_ObjectType = {
                                             EnumObjectType.MOT_ACTOR,
                                             EnumObjectType.MOT_CAMERA,
                                             EnumObjectType.MOT_GLOBAL,
                                             EnumObjectType.MOT_DATATRACK,
                                             EnumObjectType.MOT_TRACKPOINT,
                                             EnumObjectType.MOT_DIRECTOR,
                                             EnumObjectType.MOT_NODE,
                                             EnumObjectType.MOT_PLAYER,
                                             EnumObjectType.MOT_GROUP,
                                             EnumObjectType.MOT_POINTLIGHT,
                                             EnumObjectType.MOT_MATERIAL,
                                             EnumObjectType.MOT_DIRECTIONALLIGHT,
                                             EnumObjectType.MOT_SPOTLIGHT,
                                             EnumObjectType.MOT_DECAL,
                                             EnumObjectType.MOT_RECTLIGHT,
                                             EnumObjectType.MOT_SCENENODE,
											 EnumObjectType.MOT_FLEXEFFECT_FLUID,
											 EnumObjectType.MOT_FLEXEFFECT_RAG,
                                             EnumObjectType.MOT_WwiseObject,
                                             EnumObjectType.MOT_MATERIAL_VOLUME
    	                                    };

        /// <summary>
        /// Only the position of an entry decides which action type it serves, through m_ActionType
        /// at the same index; both arrays hold 72 entries. Some files are listed more than once:
        /// ActionTrack.tab for EAT_Track and EAT_TrackCLK, ActionEnvBase.tab for both lens-flare
        /// types, and ActionRCEffect.tab for eight RC effect types. Each listing is read on its own
        /// in the constructor.
        /// </summary>
        private string[] m_ActionFileName = { 
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraRoll.tab" ,//EAT_CameraRoll
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionAnimation.tab" ,//EAT_Animation
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionGlobalSFX.tab" ,//0,EAT_GlobalSFX
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionTrack.tab" ,//1,EAT_Track
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionPostRender.tab" ,//3,EAT_PostRender
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionTrackBlur.tab" ,//4,EAT_TrackBlur
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraActive.tab" ,//5,EAT_CameraActive
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionScript.tab" ,//6,EAT_Script
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionBind.tab" ,//7,EAT_Bind
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraPers.tab",//8, EAT_CameraPerspective
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionTrack.tab",//9, EAT_TrackCLK
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionKeyTrack.tab",//10, EAT_KeyTrack
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraTrack.tab",//11, EAT_CameraTrack
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionMusic.tab",//12, EAT_Music
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionWwiseEvent.tab" ,//13, EAT_WwiseEvent
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionWwiseState.tab" ,//14, EAT_WwiseState
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionWwiseSubtitles.tab" ,//15, EAT_WwiseSubtitles

            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionSubTitles.tab" ,//16, EAT_SubTitles
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionFaceMotion.tab",//17, EAT_FaceMotion
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionBoneAni.tab",// 18,EAT_BoneAni
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionDynamicWeather.tab",// 19, EAT_DynamicWeather
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionSeasonTime.tab",//20, EAT_SeasonTime
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionVisiable.tab" ,// 21EAT_Visible
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionPlayerAnimation.tab",//22, EAT_PlayerAnimation
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvLight.tab",//23, EAT_EnvLight
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvGlobalLight.tab",//24, EAT_EnvGlobalLighting
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionGhost.tab" ,//25, EAT_Ghost
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvFarMountain.tab" ,//26,EAT_EnvFarMountain
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvCloud.tab" ,// 27,EAT_EnvCloud
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvFog.tab",//28, EAT_EnvFog
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvSkyBox.tab" ,// 29EAT_EnvSkyBox
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvBase.tab" ,//30, EAT_EnvLensFlare_Sun
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvBase.tab" ,//31, EAT_EnvLensFlare_Moon
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionPDCameraTrack.tab",// 32,EAT_PDCameraTrack
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionGroup.tab",//33, EAT_ActionGroup
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionTransition.tab",//34, EAT_Transition
            //物体骨骼动画作为全局动画使用的缺省动画名，且固定按25fps计算，之前使用的播放方式没发解决镜头内加载资源的问题，播放帧率21fps左右
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionSplitAnimation.tab",//35, EAT_SplitAnimation
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionScreenSFX.tab",//36, EAT_ScreenSFX
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionMaterial.tab",//37, EAT_Material
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionMateriaTexture.tab",//38, EAT_MatTexture

            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionNewFaceAnimation.tab",//39, EAT_NewFaceAnimation
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraBind.tab",//40, EAT_CameraBind
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionLookAt.tab",//41, EAT_LookAt
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRadioKeyTrack.tab",//42, EAT_RadioKeyTrack
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraRadioTrack.tab",// 43,EAT_CameraRadioTrack
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvDirectionalLight.tab",//44, EAT_EnvDirectionalLight
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionBindTo.tab",//45, EAT_BindTo
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvWind.tab",//46, EAT_EnvWind
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionCameraNearPlane.tab",//47, EAT_CameraNearPlane
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//48, EAT_RCEffect
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvActorEnvLight.tab",//49, EAT_EnvActorEnvLight
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//50, EAT_RCEffect_DOF,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionMoviePlaySpeed.tab",//51. EAT_MoviePlaySpeed,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//52. EAT_RCEffectGroup_DOF,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//53. EAT_RCEffectGroup_DayNightCircle,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//54. EAT_RCEffectGroup_ColorTuner,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//55. EAT_RCEffectGroup_UserCustom,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//56. EAT_RCEffectGroup_UnderWater,
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab",//57. EAT_RCEffectGroup_GlobalIllumination,
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionScreenSFXQTE.tab",//58. EAT_ScreenSFXQTE,
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionQTEResponsePlaySpeed.tab",//59. EAT_QTEResponseSetPlaySpeed,
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionSubTitlesQTE.tab" ,//60, EAT_SubTitles_QTE
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvSunMoonState.tab" ,//61, EAT_EnvSunMoonState
			EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionSFXChannel.tab" ,//62, EAT_SFX_Channel
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionMaterialRain.tab" ,//63, EAT_Material_Rain
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionAutoMove.tab",//64, EAT_AutoMove
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionFilter.tab" ,//65, EAT_Filter
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionRealSysAutoStarTrails.tab" ,//66, EAT_RealSys_AutoStarTrails
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionPlayerFaceAnimation.tab",//67, EAT_PlayerFaceAnimation
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionMaterialSubsetVisible.tab",//68, EAT_MatSubsetVisible
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionFullBodyIK.tab",//69, EAT_FullBodyIK
            EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\ActionEnvIndirectLightVolume.tab"//70, EAT_EnvIndirectLightVolume

    	};
        /// <summary>
        /// Same length and order as m_ActionFileName. For example, index 10 is EAT_TrackCLK and
        /// takes the file at index 10, ActionTrack.tab, which is the same file as EAT_Track at
        /// index 3.
        /// </summary>
        private EnumActionType[] m_ActionType = {
                                               EnumActionType.EAT_CameraRoll,
                                               EnumActionType.EAT_ActorAnimation,
                                               EnumActionType.EAT_GlobalSFX,
                                               EnumActionType.EAT_Track,
                                               EnumActionType.EAT_PostRender,
                                               EnumActionType.EAT_TrackBlur,
                                               EnumActionType.EAT_CameraActive,
                                               EnumActionType.EAT_Script,
                                               EnumActionType.EAT_Bind,
                                               EnumActionType.EAT_CameraPerspective,
                                               EnumActionType.EAT_TrackCLK,
                                               EnumActionType.EAT_KeyTrack,
                                               EnumActionType.EAT_CameraTrack,
                                               EnumActionType.EAT_Music,
                                               EnumActionType.EAT_WwiseEvent,
                                               EnumActionType.EAT_WwiseState,
                                               EnumActionType.EAT_WwiseSubtitles,
                                               EnumActionType.EAT_SubTitles,
                                               EnumActionType.EAT_FaceMotion,
                                               EnumActionType.EAT_BoneAni,
                                               EnumActionType.EAT_DynamicWeather,
                                               EnumActionType.EAT_SeasonTime,
                                               EnumActionType.EAT_Visible,
                                               
                                               EnumActionType.EAT_PlayerAnimation,
                                               EnumActionType.EAT_EnvLight,
                                               EnumActionType.EAT_EnvGlobalLighting,

                                               EnumActionType.EAT_Ghost,
                                               EnumActionType.EAT_EnvFarMountain,
                                               EnumActionType.EAT_EnvCloud,
                                               EnumActionType.EAT_EnvFog,
                                               EnumActionType.EAT_EnvSkyBox,
                                               EnumActionType.EAT_EnvLensFlare_Sun,
                                               EnumActionType.EAT_EnvLensFlare_Moon,
                                               EnumActionType.EAT_PDCameraTrack,
                                               EnumActionType.EAT_ActionGroup,
                                               EnumActionType.EAT_Transition,
                                               EnumActionType.EAT_SplitAnimation,
                                               EnumActionType.EAT_ScreenSFX,
                                               EnumActionType.EAT_Material,
                                               EnumActionType.EAT_MatTexture,
                                               EnumActionType.EAT_NewFaceAnimation,
                                               EnumActionType.EAT_CameraBind,
                                               EnumActionType.EAT_LookAt,
                                               EnumActionType.EAT_RadioKeyTrack,
                                               EnumActionType.EAT_CameraRadioTrack,
                                               EnumActionType.EAT_EnvDirectionalLight,
                                               EnumActionType.EAT_BindTo,
                                               EnumActionType.EAT_EnvWind,
                                               EnumActionType.EAT_CameraNearPlane,
                                               EnumActionType.EAT_RCEffect,
                                               EnumActionType.EAT_EnvActorEnvLight,    
                                               EnumActionType.EAT_RCEffect_DOF,
                                               EnumActionType.EAT_MoviePlaySpeed,
                                               EnumActionType.EAT_RCEffectGroup_DOF,
                                               EnumActionType.EAT_RCEffectGroup_DayNightCircle,
                                               EnumActionType.EAT_RCEffectGroup_ColorTuner,
                                               EnumActionType.EAT_RCEffectGroup_UserCustom,
                                               EnumActionType.EAT_RCEffectGroup_UnderWater,
                                               EnumActionType.EAT_RCEffectGroup_GlobalIllumination,
											   EnumActionType.EAT_ScreenSFXQTE,
											   EnumActionType.EAT_QTEResponseSetPlaySpeed,
											   EnumActionType.EAT_SubTitlesQTE,
                                                EnumActionType.EAT_EnvSunMoonState,
                                                EnumActionType.EAT_SFXChannel,
                                                EnumActionType.EAT_MaterialRain,
                                                EnumActionType.EAT_AutoMove,
                                                EnumActionType.EAT_Filter,
                                                EnumActionType.EAT_RealSys_AutoStarTrails,
                                                EnumActionType.EAT_PlayerFaceAnimation,
                                                EnumActionType.EAT_MatSubsetVisible,
                                                EnumActionType.EAT_FullBodyIK,
                                                EnumActionType.EAT_EnvIndirectLightVolume
		};
        //m_PlotFileName
        private string m_PlotFileName = EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\Plot.tab";

        /// <summary>
        /// Protected, so other code reaches the tables through Instance. Reading goes objects,
        /// actions, plot, then the two defaults. ReadTabFile is called once per array entry, so a
        /// shared file is read as many times as it is listed.
        /// </summary>
        protected PropertyTemplate()
        {
            string strDefaultActionFile;
            string strDefaultObjFile;
           

            //Add Object PropertyTemplate
            for (int m = 0; m < m_ObjectFileName.Length;m++)
            {
                // The counter indexes both arrays; see the pairing rule on m_ObjectType.
                DataTable dtable = FileHelper.ReadTabFile(m_ObjectFileName[m]);
                // The key is the enum's integer value, so GetTemplate must be given the integer of
                // the same enum to find this table.
                m_mapObjectTemplate.Add((int)m_ObjectType[m], dtable);
            }

            
            //Add Action PropertyTemplate
            for (int n = 0; n < m_ActionFileName.Length;n++)
            {
                // As with objects, the counter pairs each file with the action type at the same
                // position.
                DataTable dtable = FileHelper.ReadTabFile(m_ActionFileName[n]);
                // Add throws on a repeated key, so each EnumActionType may appear only once in
                // m_ActionType, even though files repeat.
                m_mapActionTemplate.Add((int)m_ActionType[n], dtable);
            }

            //Add Plot PropertyTemplate
            DataTable dtPlot = FileHelper.ReadTabFile(m_PlotFileName);
            // Key 0 is the only plot key, and GetTemplate always looks up 0.
            m_mapPlotTemplate.Add(0, dtPlot);
        

            //Add Default Object PropertyTemplate
            strDefaultObjFile = EditorLayer.StartupPath+"\\ResourcePack\\PropertyTemplate\\Object.tab";
            // Read after the per-type maps; this table is returned for object indices with no
            // entry of their own.
            m_DefaultObjTemplate = FileHelper.ReadTabFile(strDefaultObjFile);

            //Add Default Action PropertyTemplate
            strDefaultActionFile = EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\Action.tab";
            // The last file read; this table is returned for action indices with no entry of their
            // own.
            m_DefaultActionTemplate = FileHelper.ReadTabFile(strDefaultActionFile);
        }

        /// <summary>
        /// Returns the table for an instance type and index. EIT_Object and EIT_Action fall back to
        /// their default table when the index is missing, EIT_Plot always uses key 0, and any other
        /// instance type gets null.
        /// </summary>
        public DataTable GetTemplate(EnumInstanceType InstanceType,int Index)
        {
            if (InstanceType==EnumInstanceType.EIT_Object)
            {
                // Example: (int)EnumObjectType.MOT_CAMERA finds the ObjectCamera.tab table, while
                // (int)EnumObjectType.MOT_STATUS has no entry in m_ObjectType and gets the
                // Object.tab table.
                if (m_mapObjectTemplate.ContainsKey(Index))
                {
                    return m_mapObjectTemplate[Index];
                }
                else
                {
                    // An unknown object index gets the shared default rather than null.
                    return m_DefaultObjTemplate;
                }
            }
            else if (InstanceType == EnumInstanceType.EIT_Action)
            {
                // Example: (int)EnumActionType.EAT_EnvLensFlare_Moon finds the table read from
                // ActionEnvBase.tab, and so does EAT_EnvLensFlare_Sun.
                if (m_mapActionTemplate.ContainsKey(Index))
                {
                    return m_mapActionTemplate[Index];
                }
                else
                {
                    // An unknown action index gets the Action.tab table rather than null.
                    return m_DefaultActionTemplate;
                }
            }
            else if(InstanceType == EnumInstanceType.EIT_Plot)
            {
                // Index is ignored here; every plot shares the one table stored under key 0.
                if (m_mapPlotTemplate.ContainsKey(0))
                {
                    return m_mapPlotTemplate[0];
                }
                else
                {
                    return null;
                }
            }
            // Reached for any instance type other than object, action or plot, so callers must
            // handle null.
            return null;
        }
    }
}
