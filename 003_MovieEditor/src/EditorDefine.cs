namespace MovieEditor
{
    public static class EditorDefine
    {
        /// <summary>
        /// Movie recording types, in the order of MovieRecPanel's type combo box (the index is the
        /// value sent as EPT_Editor_MovieRec_MovieRecType). Only the two types the panel treats
        /// specially are named; they are the last two of its five items.
        /// </summary>
        public enum MOVIE_REC_TYPE
        {
            MRT_GPANORAMA = 3,
            MRT_180 = 4,
        }
    }
}
