/*
 * Editor states; MES_NONE at -1 puts MES_SELECT at 0 and MES_INIT at 9.
 */
namespace MovieEditor
{
    public enum EnumMovieEditorState
    {
        MES_NONE = -1,
        MES_SELECT,
        MES_MOVE,
        MES_ROTATE,
        MES_SCALE,
        MES_PLAY,
        MES_STOP,
        MES_COPY,
        MES_REC,
        MES_PAUSE,
        MES_INIT,

        /// <summary>
        /// Set apart at 100 and 200, outside the sequential run.
        /// </summary>
        MES_TERRAIN = 100,
        MES_PLACEOBJ = 200,
    };
}
