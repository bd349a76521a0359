using System.Collections.Generic;
using ResourcePack;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// A model picked for an animation action: its path, the packs of its body and face animations,
    /// and the face-model names its face animations are filtered by.
    /// </summary>
    public class KModelAniInfo
    {
        public string ModelPath;
        public KResourcePack AniPack;
        public KResourcePack FaceAniPack;
        private List<string> m_FaceAniFilters = new List<string>();

        /// <summary>
        /// Face animations are listed only when their name holds one of these face model names.
        /// </summary>
        public List<string> FaceAniFilters
        {
            get { return m_FaceAniFilters; }
        }

        public void AddFaceAniFliter(string faceModelName)
        {
            m_FaceAniFilters.Add(faceModelName);
        }
    }
}
