/*
 * Declares the movie editor's enums for actor creation options, animation play modes, split
 * halves, axes and camera movement, each member explicitly numbered.
 */
namespace MovieEditor
{
    public enum ACTOR_CREATE_OPTION
    {
        DEFAULT = 0,
        MAIN_PLAYER = 1,
        APEX = 2,
        FORCE_RELOAD = 4,
        CLIENT_OBJECT = 8,
        SCENERESPONSE_MODEL = 16,
        REMAPPING_MODEL = 32,
    }

    public enum ANIMATIONPLAYMODE
    {
        CIRCLE = 0,
        ONCE = 1,
        ADDCURRENT_CIRCLE = 2,
        ADDCURRENT_ONCE = 3,
    }

    public enum ANI_SPLIT_TYPE
    {
        SPLIT_TOP = 0,
        SPLIT_BOTTOM = 1,
    }

    public enum AXIS
    {
        X = 0,
        Y = 1,
        Z = 2,
    }

    /// <summary>
    /// Values are single bits with gaps, so several movement states can be ORed into one int.
    /// </summary>
    public enum CAMERA_MOVE_STATE
    {
        cmsNone = 0,
        cmsFoward = 1,
        cmsBack = 2,
        cmsTurnLeft = 4,
        cmsMoveLeft = 64,
        cmsMoveRight = 128,
        cmsCamareUp = 256,
        cmsSpeedUp = 512,
        cmsSpeedDown = 1024,
        cmsCamareDown = 2048,
        cmsFastMove = 4096,
    }
}
