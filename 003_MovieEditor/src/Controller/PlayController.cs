/*
 * Static wrappers that turn playback and recording commands into PlotDataManager state changes or
 * editor properties. Every state change passes a null sender and true. The recording state MES_REC
 * blocks Play and PlayPause, but Stop and BeginRecord change the state without checking it.
 */
using MovieEditor.DataLayer;

namespace MovieEditor.Controller
{
    public class PlayController
    {
        /// <summary>
        /// Recording settings; SetRecordParam writes each field as a separate editor property.
        /// </summary>
        public struct RecordParam
        {
            public int nWidth;
            public int nHeight;
            public float fFps;
            public int nImageType;
            public int nMovieRecType;
        }

        public static void PlayPause()
        {
            EnumMovieEditorState currentState = PlotDataManager.Instance.EditorState;

            // While recording, the toggle does nothing.
            if (currentState == EnumMovieEditorState.MES_REC)
                return;

            // Playing moves to pause. Any other state except recording, such as stopped or paused,
            // moves to play.
            if (currentState == EnumMovieEditorState.MES_PLAY)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE, true);
            }
            else 
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY, true);
            }
        }

        public static void Play()
        {
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_REC)
                return;
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLAY, true);
        }

        public static void Pause()
        {
            // Pause acts only while playing, so a stopped or recording editor is left unchanged.
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_PLAY)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PAUSE, true);
            }
        }

        public static void Stop()
        {
            // Stop is applied in every state, including recording.
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP, true);
        }

        public static void EnableRangePlay(bool bEnable)
        {
            PlotDataManager.Instance.EnableRangePlay = bEnable;
        }

        public static int GetBeginFrame()
        {
            return PlotDataManager.Instance.RangeBeginFrame;
        }

        public static void SetBeginFrame(int nBeginFrame)
        {
            // Sets the range start; EnableRangePlay switches range playback on or off separately.
            PlotDataManager.Instance.RangeBeginFrame = nBeginFrame;
        }

        public static int GetEndFrame()
        {
            return PlotDataManager.Instance.EndFrame;
        }

        public static void SetEndFrame(int nEndFrame)
        {
            PlotDataManager.Instance.EndFrame = nEndFrame;
        }

        public static void SetPlotLoop(bool bEnable)
        {
            CommandHelper.SetPlotLoop(bEnable);
        }

        public static void SetPlaySpeed(float fSpeed)
        {
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_PlaySpeed, fSpeed);
        }

        public static void SetRecordParam(RecordParam param)
        {
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Width, param.nWidth);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_Height, param.nHeight);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_FPS, param.fFps);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_ImageType, param.nImageType);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_MovieRec_MovieRecType, param.nMovieRecType);
        }


        public static void BeginRecord()
        {
            // The state is switched to recording without checking the current state.
            PlotDataManager.Instance.ChangeMovieEditorState(null,EnumMovieEditorState.MES_REC, true);
        }

    }
}
