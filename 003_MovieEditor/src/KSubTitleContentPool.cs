/*
 * Caches the engine's subtitle strings of two kinds, content and NPC name, each as a text list
 * with a parallel ID list. SyncFromEngine fills all four lists, and GetContentByID reads them, so
 * lookups see only what the last sync loaded.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditorControllers;
using MovieEditor.DataLayer;
using System.Drawing.Design;
using Newtonsoft.Json.Linq;

namespace MovieEditor
{
    public class KSubTitleContentPool
    {
        /// <summary>
        /// Single shared instance; its lists are public and filled only through SyncFromEngine.
        /// </summary>
        public static KSubTitleContentPool Instance = new KSubTitleContentPool();
        /// <summary>
        /// listContent[i] belongs to listContentID[i], and the name lists pair the same way.
        /// </summary>
        public List<string> listContent = new List<string>();		
		public List<int> listContentID = new List<int>();
		public List<string> listNameContent = new List<string>();
		public List<int> listNameContentID  = new List<int>();
		
		public void SyncFromEngine()
		{
			EngineLayer.atlEditor.GetAllSubTitleContent((int)(ME_SUBTITLE_TYPE.ME_ST_Content), listContent);
			EngineLayer.atlEditor.GetAllSubTitleContent((int)(ME_SUBTITLE_TYPE.ME_ST_NPCName), listNameContent);
			EngineLayer.atlEditor.GetAllSubTitleContentID((int)(ME_SUBTITLE_TYPE.ME_ST_Content), listContentID);
			EngineLayer.atlEditor.GetAllSubTitleContentID((int)(ME_SUBTITLE_TYPE.ME_ST_NPCName), listNameContentID);
		}
		
		/// <summary>
		/// Linear scan returning the text at the index of the first matching ID, e.g. IDs [5, 9]
		/// with texts ["A", "B"] and nID 9 gives i = 1 and "B".
		/// </summary>
		public string GetContentByID(int nID,ME_SUBTITLE_TYPE type)
		{
			switch(type)
			{
				case ME_SUBTITLE_TYPE.ME_ST_Content:
				{
					//根据ID返回相应的素材数据
					for(int i=0; i<listContentID.Count;++i)
					{
						if(nID == listContentID[i])
						{
							return listContent[i].ToString();
						}
					}
				}
				break;
				
				case ME_SUBTITLE_TYPE.ME_ST_NPCName:
				{
					for(int i=0; i<listNameContentID.Count;++i)
					{
						if(nID == listNameContentID[i])
						{
							return listNameContent[i].ToString();
						}
					}
				}
				break;
			}
			// An unknown ID or any other type gives an empty string, never null.
			return "";
		}
    }
}
