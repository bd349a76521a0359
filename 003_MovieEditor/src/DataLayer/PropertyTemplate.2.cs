/*
 * Loads tab-separated property template tables from a fixed folder under EditorLayer.StartupPath
 * and serves them by instance kind and integer index. A single instance is built by the static
 * field, and its constructor reads every object and action file plus the plot, default-object and
 * default-action files up front. Object and action tables are keyed by the integer value of the
 * enum at the same position in a parallel array. GetTemplate returns the matching table, falls
 * back to the default object or action table for unknown indexes, and returns null for other
 * instance kinds.
 */
using System.Data;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 属性模板，用于创建一个属性
    /// </summary>
    public class PropertyTemplate
    {
        // 默认的属性模板
        DataTable m_DefaultActionTemplate = null;
        // 默认的属性模板
        DataTable m_DefaultObjTemplate = null;

        /// <summary>
        /// The static initializer runs the constructor, and through it all the file reads, the
        /// first time the type is used. EditorLayer.StartupPath must already be valid by then,
        /// since the instance field paths are built from it.
        /// </summary>
        static PropertyTemplate s_Template = new PropertyTemplate();
        public static PropertyTemplate Instance { get { return s_Template; } }

        // 存储所有的模板
        private Dictionary<int, DataTable> m_mapObjectTemplate = new Dictionary<int, DataTable>();
        /// <summary>
        /// Object and action maps are keyed by (int) of the enum. The plot map holds only key 0.
        /// </summary>
        private Dictionary<int, DataTable> m_mapActionTemplate = new Dictionary<int, DataTable>();
        private Dictionary<int, DataTable> m_mapPlotTemplate = new Dictionary<int, DataTable>();

        // 模板文件名
        private string[] m_ObjectFileName = { 
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectActor.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectCamera.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectGlobal.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectDataTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectTrackPoint.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectDirector.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectNode.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectPlayer.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectGroup.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectPointLight.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectMaterial.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectDirectionalLight.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ObjectSpotLight.tab" ,
        };

        /// <summary>
        /// Must stay index-aligned with the object file list above: entry i here is the key for
        /// file i, and a shorter array throws during construction. MOT_TRACKPOINT has a table even
        /// though KObject.Create builds no object for it.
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
        };

        /// <summary>
        /// Parallel to m_ActionType. ActionTrack.tab appears twice, for EAT_Track and EAT_TrackCLK,
        /// and ActionEnvBase.tab twice, for the sun and moon lens-flare types, so those pairs load
        /// the same file content.
        /// </summary>
        private string[] m_ActionFileName = {
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraRoll.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionAnimation.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionGlobalSFX.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionPostRender.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionTrackBlur.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraActive.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionScript.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionBind.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraPers.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionKeyTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionMusic.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionSubTitles.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionFaceMotion.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionBoneAni.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionDynamicWeather.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionSeasonTime.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionVisiable.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionPlayerAnimation.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvLight.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionGhost.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvFarMountain.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvCloud.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvFog.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvSkyBox.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvBase.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvBase.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionPDCameraTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionGroup.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionTransition.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionSplitAnimation.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionScreenSFX.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionMaterial.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionMateriaTexture.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionNewFaceAnimation.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraBind.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionLookAt.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionRadioKeyTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraRadioTrack.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvDirectionalLight.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionBindTo.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvWind.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionCameraNearPlane.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionRCEffect.tab" ,
            EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\ActionEnvActorEnvLight.tab" ,
        };

        /// <summary>
        /// A duplicate enum value here would make Dictionary.Add throw ArgumentException in the
        /// constructor.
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
            EnumActionType.EAT_SubTitles,
            EnumActionType.EAT_FaceMotion,
            EnumActionType.EAT_BoneAni,
            EnumActionType.EAT_DynamicWeather,
            EnumActionType.EAT_SeasonTime,
            EnumActionType.EAT_Visible,
            EnumActionType.EAT_PlayerAnimation,
            EnumActionType.EAT_EnvLight,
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
        };

        /// <summary>
        /// Only one plot table is loaded, stored under key 0.
        /// </summary>
        private string m_PlotFileName = EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\Plot.tab";




        /// <summary>
        /// Protected, so outside code gets the shared Instance rather than new copies. Each file is
        /// read once here, and later calls only look tables up.
        /// </summary>
        protected PropertyTemplate()
        {
            // The loop is driven by the file array's length, so the type array must be at least as
            // long.
            for (int i = 0; i < m_ObjectFileName.Length; i++)
            {
                string file = m_ObjectFileName[i];
                DataTable dt = FileHelper.ReadTabFile(file);
                m_mapObjectTemplate.Add((int)m_ObjectType[i], dt);
            }

            for (int i = 0; i < m_ActionFileName.Length; i++)
            {
                string file = m_ActionFileName[i];
                DataTable dt = FileHelper.ReadTabFile(file);
                m_mapActionTemplate.Add((int)m_ActionType[i], dt);
            }

            string planFile = m_PlotFileName;
            DataTable planDataTable = FileHelper.ReadTabFile(planFile);
            m_mapPlotTemplate.Add(0, planDataTable);

            // These two tables are the fallbacks GetTemplate returns for object or action indexes
            // that have no table of their own.
            string objFile = EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\Object.tab";
            m_DefaultObjTemplate = FileHelper.ReadTabFile(objFile);

            string actFile = EditorLayer.StartupPath + "\\ResourcePack\\PropertyTemplate\\Action.tab";
            m_DefaultActionTemplate = FileHelper.ReadTabFile(actFile);
        }

        /// <summary>
        /// Index is the integer enum value, e.g. the template index Create gives an object. For an
        /// object index with no own file it returns m_DefaultObjTemplate.
        /// </summary>
        public DataTable GetTemplate(EnumInstanceType InstanceType, int Index)
        {
            if (InstanceType == EnumInstanceType.EIT_Object)
            {
                if (m_mapObjectTemplate.ContainsKey(Index))
                    return m_mapObjectTemplate[Index];
                else
                {
                    return m_DefaultObjTemplate;
                }
            }
            else if (InstanceType == EnumInstanceType.EIT_Action)
            {
                // The same lookup-then-fallback pattern as for objects, but against the action map
                // and default action table.
                if (m_mapActionTemplate.ContainsKey(Index))
                    return m_mapActionTemplate[Index];
                else
                {
                    return m_DefaultActionTemplate;
                }
            }
            else if (InstanceType == EnumInstanceType.EIT_Plot)
            {
                // Index is ignored for plots, and key 0 is always the one looked up.
                if (m_mapPlotTemplate.ContainsKey(0))
                    return m_mapPlotTemplate[0];
                else
                {
                    return null;
                }
            }


            // Reached for any instance kind other than object, action or plot.
            return null;
        }

    }
}
