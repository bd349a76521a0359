/*
 * Process-wide cache of subtitle text pulled from the engine in two kinds, general content (engine
 * kind 0) and NPC names (kind 1). SyncFromEngine fills the four lists and must run before
 * GetContentByID; until then the lookup finds nothing and returns an empty string.
 */
using System.Collections.Generic;

namespace MovieEditor
{
    public class KSubTitleContentPool
    {
        public static KSubTitleContentPool Instance = new KSubTitleContentPool();

        /// <summary>
        /// Parallel lists: listContent[i] is the text for listContentID[i], and listNameContent[i]
        /// the text for listNameContentID[i], so the lookup depends on both lists in a pair keeping
        /// the same order.
        /// </summary>
        public List<string> listContent = new List<string>();
        public List<int> listContentID = new List<int>();
        public List<string> listNameContent = new List<string>();
        public List<int> listNameContentID = new List<int>();

        public void SyncFromEngine()
        {
            EngineLayer.atlEditor.GetAllSubTitleContent(0,listContent);
            EngineLayer.atlEditor.GetAllSubTitleContent(1,listNameContent);
            EngineLayer.atlEditor.GetAllSubTitleContentID(0,listContentID);
            EngineLayer.atlEditor.GetAllSubTitleContentID(1, listNameContentID);
        }

        /// <summary>
        /// Linear scan of the ID list for the requested kind, returning the text at the matching
        /// index. If an ID repeats, the first match wins; an unknown ID or an unhandled type
        /// returns "".
        /// </summary>
        public string GetContentByID(int nID, ME_SUBTITLE_TYPE type)
        {
            switch (type)
            {
                case ME_SUBTITLE_TYPE.ME_ST_Content:
                    for (int i = 0; i < listContentID.Count; i++)
                    {
                        if (nID == listContentID[i])
                            return listContent[i].ToString();
                    }
                    break;
                case ME_SUBTITLE_TYPE.ME_ST_NPCName:
                    for (int i = 0; i < listNameContentID.Count; i++)
                    {
                        if (nID == listNameContentID[i])
                            return listNameContent[i].ToString();
                    }
                    break;
                default:
                    break;
            }
            return "";

        }
    }
}
