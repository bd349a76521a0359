/*
 * Object kinds, with -1 for none or invalid and the valid kinds numbered from 0.
 */
namespace MovieEditor
{
    public enum EnumObjectType
    {
        MOT_INVALID = -1,
        /// <summary>
        /// Alias, so both names equal -1.
        /// </summary>
        KMOVIE_OBJECT_NONE = MOT_INVALID,
        /// <summary>
        /// Follows the -1 alias, so numbering restarts here at 0.
        /// </summary>
        MOT_ACTOR,
        MOT_CAMERA,
        MOT_GLOBAL,
        MOT_DATATRACK,
        MOT_TRACKPOINT,
        MOT_DIRECTOR,
        MOT_NODE,
        MOT_CAMERATARGET,
        MOT_PLAYER,
        MOT_STATUS,
        MOT_GROUP,
        MOT_POINTLIGHT,
        MOT_MATERIAL,
        MOT_DIRECTIONALLIGHT,
        MOT_SPOTLIGHT,
        MOT_DECAL,
        MOT_SCENENODE,
        MOT_RECTLIGHT,

        MOT_FLEXEFFECT_FLUID,
        MOT_FLEXEFFECT_RAG,

        MOT_WwiseObject,
        MOT_MATERIAL_VOLUME,
        MOT_MODEL,
        MOT_NPC,
        MOT_OBJECT,
        /// <summary>
        /// Equals 25, the number of kinds from MOT_ACTOR to MOT_OBJECT.
        /// </summary>
        MOT_COUNT
    }
}
