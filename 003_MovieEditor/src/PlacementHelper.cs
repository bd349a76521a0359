/*
 * Puts editor objects in hand for placement. Each Load method picks a fixed or caller-supplied
 * file and an EnumObjectType, then forwards them to CommandHelper.LoadObjInHand. Every Load method
 * except LoadPlayerInHand passes EIT_Object, uint.MaxValue, ERT_Error, -1 and a model ID of 0.
 * LoadPlayerInHand instead resolves a real resource type and ID first. PlaceObjByHand passes a
 * transform straight to CommandHelper.
 */
using System.Windows;
using MovieEditor.DataLayer;


namespace MovieEditor
{
    public class PlacementHelper
    {
        /// <summary>
        /// Starts at uint.MaxValue, the same value the loaders pass as their fourth argument.
        /// </summary>
        public static uint s_uElementID = uint.MaxValue;

        public static void LoadGlobalSFXInHand()
        {
            // Passed by value, so the call always receives 0, and the variable is not updated
            // afterwards.
            int uModelID = 0;

            CommandHelper.LoadObjInHand("data\\editor\\MovieModel\\Global.Mesh", EnumInstanceType.EIT_Object, EnumObjectType.MOT_GLOBAL, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        public static void LoadPointLightInHand()
        {
            string strFilename = @"data/editor/MovieModel/PointLight.pss";
            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_POINTLIGHT, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        public static void LoadDirectionLightInHand()
        {
            string strFilename = @"data/editor/MovieModel/DirectionalLight.pss";

            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_DIRECTIONALLIGHT, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        public static void LoadSpotLightInHand()
        {
            string strFilename = @"data/editor/MovieModel/SpotLight.pss";

            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_SPOTLIGHT, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        /// <summary>
        /// Loads the same PointLight.pss file as LoadPointLightInHand and differs only in the
        /// object type MOT_RECTLIGHT.
        /// </summary>
        public static void LoadRectLightInHand()
        {
            string strFilename = @"data/editor/MovieModel/PointLight.pss";

            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_RECTLIGHT, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        public static void LoadDecalInHand()
        {
            string strFilename = @"data/editor/MovieModel/Decal.pss";

            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_DECAL, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        /// <summary>
        /// The fluid and rag Flex effect loaders differ only in their object type.
        /// </summary>
        public static void LoadFlexEffectFluidInHand()
        {
            string strFilename = @"";
            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_FLEXEFFECT_FLUID, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        public static void LoadFlexEffectRagInHand()
        {
            string strFilename = @"";
            int uModelID = 0;

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_FLEXEFFECT_RAG, uint.MaxValue, EnumResourceType.ERT_Error, -1, uModelID);
        }

        /// <summary>
        /// Looks the file up in ResourceHelper first. On a miss it shows a message and returns
        /// before anything is loaded; otherwise it passes ERT_MDL and the found ResourceID instead
        /// of ERT_Error and -1.
        /// </summary>
        public static void LoadPlayerInHand()
        {
            string strFilename = @"data\source\player\m2\部件\mdl\m2_3001_jianghu_hd.mdl";

            ResourcePack.KResourceInfo info = ResourcePack.ResourceHelper.Instance.GetResource(strFilename);
            if (info == null)
            {
                MessageBox.Show(string.Format("[{0}] can not Find ResourceInfo!", strFilename));
                return;
            }

            int uModelID = 0; 

            CommandHelper.LoadObjInHand(strFilename, EnumInstanceType.EIT_Object, EnumObjectType.MOT_PLAYER, uint.MaxValue, EnumResourceType.ERT_MDL, info.ResourceID, uModelID);
        }

        /// <summary>
        /// Records the file as the last dragged data path, then loads it as MOT_ACTOR; the path is
        /// stored before the load is attempted.
        /// </summary>
        public static void LoadActorInHand(string strFileName)
        {
            //添加最后打开的路径
            EditorLayer.m_strLastDragDataPath = strFileName;

            CommandHelper.LoadObjInHand(strFileName, EnumInstanceType.EIT_Object, EnumObjectType.MOT_ACTOR, uint.MaxValue, EnumResourceType.ERT_Error, -1, 0);
        }

        /// <summary>
        /// Thin forward; the transform is passed unchanged.
        /// </summary>
        public static void PlaceObjByHand(KTRSValue trsValue)
        {
            CommandHelper.PlaceObjByHand(trsValue);
        }

        /// <summary>
        /// Uses an icon file from the scene editor folder with the MOT_WwiseObject type.
        /// </summary>
        public static void LoadWwiseInHand()
        {
            string strFileName = @"data/editor/sceneEditor/Icons/Sound.pss";

            CommandHelper.LoadObjInHand(strFileName, EnumInstanceType.EIT_Object, EnumObjectType.MOT_WwiseObject, uint.MaxValue, EnumResourceType.ERT_Error, -1, 0);
        }

        public static void LoadMaterialVolumeInHand()
        {
            string strFileName = @"";

            CommandHelper.LoadObjInHand(strFileName, EnumInstanceType.EIT_Object, EnumObjectType.MOT_MATERIAL_VOLUME, uint.MaxValue, EnumResourceType.ERT_Error, -1, 0);
        }
    }

}
