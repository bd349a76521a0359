/*
 * Loads a map's logical NPC data from an INI file into a list of NPC records and reports progress
 * through events. LoadMapLogicInfo finds the file and, in pak mode, first extracts it to a
 * temporary file. It then fires BeforeLoad, BeforeLoadNpc, one CurentLoadNpc per NPC index,
 * AfterLoadNpc and AfterLoad, in that order. ReadNpcData parses each NPC section with helpers for
 * the hex ID, position and rotation. NpcNum and NpcDataList expose the result, and MapFile holds
 * the last loaded map so that map is not read again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using ResourcePack;

namespace MovieEditor.LogicalInfo
{
    public class LogicDataModel
    {
        public delegate void BeforeLoadHandler();
        public delegate void AfterLoadHandler();
        public delegate void BeforeLoadNpcDataHandler();
        public delegate void AfterLoadNpcDataHandler();
        /// <summary>
        /// Receives the zero-based index of the NPC that is about to be read.
        /// </summary>
        public delegate void CurentLoadingNpcDataHandler(int nNum);
        public event BeforeLoadHandler BeforeLoadEvent;
        public event AfterLoadHandler AfterLoadEvent;
        public event BeforeLoadNpcDataHandler BeforeLoadNpcEvent;
        public event AfterLoadNpcDataHandler AfterLoadNpcEvent;
        public event CurentLoadingNpcDataHandler CurentLoadNpcEvent;
        const int MAX_PATH = 260;

        public LogicDataModel()
        {
            m_logicData = new LogicData();
            m_logicData.listNPC = new List<NPCData>();
            LoadFinished = false;
        }

        public string MapFile
        {
            get { return m_strMapFile; }
        }

        /// <summary>
        /// Set once a load attempt gets past the file and same-map checks, and stays true even when
        /// reading failed in between.
        /// </summary>
        public bool LoadFinished { get; private set; }

        public int NpcNum
        {
            get { return m_logicData.nNpcNum; }
        }

        public List<NPCData> NpcDataList
        {
            get { return m_logicData.listNPC; }
        }

        /// <summary>
        /// Joins the working directory, the map path's directory and the map name without
        /// extension, plus ".Map.Logical". For example, directory "data\m1" and name "m1" give
        /// WorkingDir\data\m1\m1.Map.Logical.
        /// </summary>
        string GetLogicFile(string strMapPath)
        {
            string strDir = FileHelper.GetDirectory(strMapPath);
            string strFileMapName = FileHelper.GetFileNameNoExt(strMapPath);
            return (EditorLayer.WorkingDir + "\\" + strDir + "\\" + strFileMapName + ".Map.Logical");
        }

        /// <summary>
        /// Called from the presenter's background task, so every event raised here fires on that
        /// worker thread.
        /// </summary>
        public void LoadMapLogicInfo(string strMapPath)
        {
            string strLogicInfoFile = GetLogicFile(strMapPath);
            // The pak holds the file under a path relative to the working directory, so it is
            // copied to temp.ini and parsed from there.
            if (EngineLayer.atlBaselib.IsPakUsed()) {
                string tempFileName = EditorLayer.SourcesDir + "\\temp.ini";
                EngineLayer.atlBaselib.LoadPakFileToLocal(FileHelper.GetRelativePath(EditorLayer.WorkingDir, strLogicInfoFile), tempFileName);
                strLogicInfoFile = tempFileName;
            }
            if (!System.IO.File.Exists(strLogicInfoFile))
            {
                System.Windows.Forms.MessageBox.Show(strLogicInfoFile + "不存在！");
                return;
            }
            // A repeat call for the map that is already loaded stops here and fires no event.
            if (strMapPath == m_strMapFile)
                return;

            // Each event is invoked directly, so all five need a subscriber before this runs; the
            // presenter binds them in its constructor.
            BeforeLoadEvent.Invoke();
            try
            {
                ClearAllData();

                BeforeLoadNpcEvent.Invoke();
                ReadNpcData(strLogicInfoFile);
                AfterLoadNpcEvent.Invoke();

                // Recorded even if reading failed, because ReadNpcData catches its own errors and
                // leaves an empty list.
                m_strMapFile = strMapPath;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            LoadFinished = true;
            AfterLoadEvent.Invoke();

            // Removes the temporary extracted copy once parsing is done.
            if (EngineLayer.atlBaselib.IsPakUsed()) {
                System.IO.File.Delete(strLogicInfoFile);
            }
        }

        void ClearAllData()
        {
            ClearNpcData();
        }

        /// <summary>
        /// Expects 8 hex digits and reads the byte pairs from last to first, so the bytes are
        /// little-endian. For example, "01020304" goes 4, then 4*256+3=1027, then 262914, then
        /// 67305985 (0x04030201). Any other length yields 0, and bad hex digits throw.
        /// </summary>
        int ReadRepresentID(string strRepresentID)
        {
            int nRepresentID = 0;
            if (strRepresentID.Length == 8)
            {
                for (int i = 3; i >= 0; --i)
                {
                    int nCurByte = int.Parse(strRepresentID.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                    nRepresentID *= 256;
                    nRepresentID += nCurByte;
                }
            }
            return nRepresentID;
        }

        /// <summary>
        /// Expects "x,y,z". float.Parse uses the current culture's number format, and any count
        /// other than three parts leaves a zero vector.
        /// </summary>
        float3 ReadFloat3(string strFloat3)
        {
            float3 result=new float3();
            string[] strXYZ = strFloat3.Split(',');
            if (strXYZ.Length == 3)
            {
                result.x = float.Parse(strXYZ[0]);
                result.y = float.Parse(strXYZ[1]);
                result.z = float.Parse(strXYZ[2]);
            }
            return result;
        }

        /// <summary>
        /// Same scheme as ReadFloat3 with four parts x, y, z, w; any other count gives all zeros.
        /// </summary>
        float4 ReadFloat4(string strFloat4)
        {
            float4 result = new float4();
            string[] strXYZW = strFloat4.Split(',');
            if (strXYZW.Length == 4)
            {
                result.x = float.Parse(strXYZW[0]);
                result.y = float.Parse(strXYZW[1]);
                result.z = float.Parse(strXYZW[2]);
                result.w = float.Parse(strXYZW[3]);
            }
            return result;
        }

        /// <summary>
        /// Resets the count and the list together, so NpcNum matches NpcDataList.Count after a
        /// failure.
        /// </summary>
        void ClearNpcData()
        {
            m_logicData.nNpcNum = 0;
            m_logicData.listNPC.Clear();
        }

        void ReadNpcData(string strLogicFile)
        {
            try
            {
                string readData = string.Empty;

                var data = new FileIniDataParser().ReadFile(strLogicFile, System.Text.Encoding.Default);
                readData = data["MAIN"]["NumNPC"];
                // The count comes from NumNPC in the MAIN section, and NPC sections are then read
                // as NPC0 up to NPC{count-1}.
                m_logicData.nNpcNum = int.Parse(readData.ToString());

                for (int i = 0; i < m_logicData.nNpcNum; ++i)
                {
                    // Fired before each NPC is read, after nNpcNum is set, so listeners that
                    // divide by NpcNum see a positive count.
                    CurentLoadNpcEvent.Invoke(i);

                    NPCData npcData=new NPCData();
                    string strKey = "NPC" + i.ToString();
                    readData = data[strKey]["szName"];
                    npcData.strName = readData.ToString();
                    readData = data[strKey]["dwRepresentID"];
                    npcData.nRepresentID = ReadRepresentID(readData.ToString());
                    readData = data[strKey]["vPosition"];
                    npcData.pos = ReadFloat3(readData.ToString());
                    readData = data[strKey]["vRotation"];
                    npcData.quat = ReadFloat4(readData.ToString());

                    m_logicData.listNPC.Add(npcData);
                }
            }
            catch (System.Exception e)
            {
                // Any failure, such as a missing section or key, a bad number or a malformed ID,
                // discards the partly built list so no half-loaded set is exposed.
                ClearNpcData();
                MessageBox.Show("LogicDataMgr::ReadNpcData Error!" + "\n" + e.Message);
            }
        }

        private LogicData m_logicData;
        private string m_strMapFile = string.Empty;
    }
}
