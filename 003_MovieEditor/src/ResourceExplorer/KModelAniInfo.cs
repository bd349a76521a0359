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

        public void AddFaceAniFliter(string faceModelName)
        {
            m_FaceAniFilters.Add(faceModelName);
        }
    }
}
