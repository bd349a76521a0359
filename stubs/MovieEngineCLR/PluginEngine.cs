// Stand-in for the 3D engine's managed wrappers that the map editor plug-ins (014, 016, 018) and their host call
// (namespace EngineInterop). No rendering: it keeps what it is given and gives it back.
using System;
using System.Collections.Generic;
using System.IO;

namespace EngineInterop
{
    /// <summary>A scene: its terrain size, environment, textures, grass and terrain objects.</summary>
    public class KGSceneCLR
    {
        private int m_nSize;
        private string m_strEnvironment = "";
        private List<string> m_DetailTextures = new List<string>();
        private Dictionary<int, string> m_GrassTextures = new Dictionary<int, string>();
        private Dictionary<int, int[]> m_Strides = new Dictionary<int, int[]>();
        private Dictionary<int, List<string>> m_Patterns = new Dictionary<int, List<string>>();
        // Edits done on the scene, oldest first; undo takes them off the end.
        private List<string> m_Operations = new List<string>();
        private Stack<string> m_Redo = new Stack<string>();
        private List<string> m_OutputWindows = new List<string>();
        private int m_nCurOutputWindow = -1;
        private int[] m_LastAction;
        private string m_strObjInHand;

        public int Size { get { return m_nSize; } }
        public string Environment { get { return m_strEnvironment; } }
        public string ObjInHand { get { return m_strObjInHand; } }

        public bool CreateScene(int nSize)
        {
            m_nSize = nSize;
            return true;
        }

        /// <summary>Reads a map written by SaveScene; false when there is no such file.</summary>
        public bool LoadScene(string strFileName)
        {
            if (!File.Exists(strFileName))
                return false;
            foreach (string line in File.ReadAllLines(strFileName))
            {
                string[] kv = line.Split(new char[] { '\t' }, 2);
                if (kv.Length < 2)
                    continue;
                if (kv[0] == "Size") m_nSize = Convert.ToInt32(kv[1]);
                else if (kv[0] == "Environment") m_strEnvironment = kv[1];
                else if (kv[0] == "DetailTexture") m_DetailTextures.Add(kv[1]);
                else if (kv[0].StartsWith("GrassTexture")) m_GrassTextures[Convert.ToInt32(kv[0].Substring(12))] = kv[1];
            }
            return true;
        }

        public bool SaveScene(string strFileName)
        {
            List<string> lines = new List<string>();
            lines.Add("Size\t" + m_nSize);
            lines.Add("Environment\t" + m_strEnvironment);
            foreach (string tex in m_DetailTextures)
                lines.Add("DetailTexture\t" + tex);
            foreach (KeyValuePair<int, string> kv in m_GrassTextures)
                lines.Add("GrassTexture" + kv.Key + "\t" + kv.Value);
            File.WriteAllLines(strFileName, lines.ToArray());
            return true;
        }

        public void AddOutputWindow(string strName, int hWnd, ref int nOutputWindowId)
        {
            m_OutputWindows.Add(strName);
            nOutputWindowId = m_OutputWindows.Count - 1;
        }

        public void SetCurOutputWindow(int nOutputWindowId)
        {
            m_nCurOutputWindow = nOutputWindowId;
        }

        public void ExecAction(int nAction, int nPress, int wParam, int lParam)
        {
            m_LastAction = new int[] { nAction, nPress, wParam, lParam };
        }

        public void ReLoadEnvironment(string strPath)
        {
            m_strEnvironment = strPath;
        }

        public int AddDetailTexture(string strPath)
        {
            m_DetailTextures.Add(strPath);
            return m_DetailTextures.Count - 1;
        }

        public int GetDetailTextureCount()
        {
            return m_DetailTextures.Count;
        }

        public string GetDetailTexture(int nIndex)
        {
            return m_DetailTextures[nIndex];
        }

        public void ResetEditState()
        {
            m_LastAction = null;
        }

        public void SetTextureStride(int nStrideX, int nStrideY, int nPlantType)
        {
            m_Strides[nPlantType] = new int[] { nStrideX, nStrideY };
        }

        public void GetGrassSetTexture(ref string strPath, int nPlantType)
        {
            string str;
            strPath = m_GrassTextures.TryGetValue(nPlantType, out str) ? str : "";
        }

        public void SetGrassSetTexture(string strPath, int nPlantType)
        {
            m_GrassTextures[nPlantType] = strPath;
        }

        /// <summary>Handle of a model used as a plant pattern of the given type; a new model gets the next one.</summary>
        public void FindPattern(string strPath, ref int nHandle, int nPlantType)
        {
            List<string> list;
            if (!m_Patterns.TryGetValue(nPlantType, out list))
            {
                list = new List<string>();
                m_Patterns.Add(nPlantType, list);
            }
            nHandle = list.IndexOf(strPath);
            if (nHandle == -1)
            {
                list.Add(strPath);
                nHandle = list.Count - 1;
            }
        }

        public void BuildAutoGrass(int[] subTexIndexList, int[] modelIndexList, bool bAuto, bool bBind, int nTexIndex)
        {
            AddOperation(string.Format("BuildAutoGrass auto={0} bind={1} tex={2} subtex={3} models={4}", bAuto, bBind, nTexIndex,
                subTexIndexList == null ? 0 : subTexIndexList.Length, modelIndexList == null ? 0 : modelIndexList.Length));
        }

        public void DeleteAutoGrass(bool bAuto, bool bBind, int nTexIndex)
        {
            AddOperation(string.Format("DeleteAutoGrass auto={0} bind={1} tex={2}", bAuto, bBind, nTexIndex));
        }

        public void AddTerrainObject()
        {
            AddOperation("AddTerrainObject");
        }

        public void RemoveTerrainObject()
        {
            AddOperation("RemoveTerrainObject");
        }

        public void UndoRedo(bool bUndo, int nStep)
        {
            for (int i = 0; i < nStep; i++)
            {
                if (bUndo && m_Operations.Count > 0)
                {
                    m_Redo.Push(m_Operations[m_Operations.Count - 1]);
                    m_Operations.RemoveAt(m_Operations.Count - 1);
                }
                else if (!bUndo && m_Redo.Count > 0)
                {
                    m_Operations.Add(m_Redo.Pop());
                }
            }
        }

        public void LoadObjInHand(string strPath, int nType)
        {
            m_strObjInHand = strPath;
        }

        private void AddOperation(string strOperation)
        {
            m_Operations.Add(strOperation);
            m_Redo.Clear();
        }
    }

    /// <summary>The terrain tool's brush: what it paints or plants and how.</summary>
    public class KGTerrainToolCLR
    {
        private bool m_bAutoGrass;
        private bool m_bTexFilter = true;
        private float m_fNumPerM2, m_fWidthMin, m_fWidthMax, m_fHeightMin, m_fHeightMax;
        private int m_nPaintTexture = -1;
        private int m_nPaintPlantType;
        private int[] m_PatternList = new int[0];
        private int[] m_TextureIndexList = new int[0];

        public void EnableAutoGrass(bool bEnable) { m_bAutoGrass = bEnable; }
        public void EnableTexFilter(bool bEnable) { m_bTexFilter = bEnable; }
        public void SetNumPerM2(float fValue) { m_fNumPerM2 = fValue; }
        public void SetWidthMin(float fValue) { m_fWidthMin = fValue; }
        public void SetWidthMax(float fValue) { m_fWidthMax = fValue; }
        public void SetHeightMin(float fValue) { m_fHeightMin = fValue; }
        public void SetHeightMax(float fValue) { m_fHeightMax = fValue; }
        public void SetPaintTexture(int nIndex) { m_nPaintTexture = nIndex; }
        public void SetPaintPlantType(int nType) { m_nPaintPlantType = nType; }

        public void UpdatePatternList(int[] patternList, int nSize)
        {
            m_PatternList = new int[nSize];
            Array.Copy(patternList, m_PatternList, nSize);
        }

        public void SetTextureIndexInfo(int[] indexList, int nSize)
        {
            m_TextureIndexList = new int[nSize];
            Array.Copy(indexList, m_TextureIndexList, nSize);
        }
    }

    public enum KGE3DEditorAction
    {
        EEA_Camera_Forward,
        EEA_Camera_Backward,
        EEA_Camera_Left,
        EEA_Camera_Right,
        EEA_Camera_Up,
        EEA_Camera_Down,
        EEA_Camera_Reset,
        EEA_Camera_Pan,
        EEA_Camera_Rotate,
        EEA_Camera_Zoom,
        EEA_Del_SetPosition,
    }

    /// <summary>A model preview: the model it shows in its output window.</summary>
    public class KGModelEditorCLR
    {
        private bool m_bInit;
        private List<string> m_OutputWindows = new List<string>();
        private int[] m_LastAction;
        private string m_strModelPath;
        private float m_fScale;

        public void Init() { m_bInit = true; }
        public void Uninit() { m_bInit = false; m_strModelPath = null; }

        public void AddOutputWindow(string strName, int hWnd, int nFlag, ref int nOutputWindowId)
        {
            m_OutputWindows.Add(strName);
            nOutputWindowId = m_OutputWindows.Count - 1;
        }

        public void OpenModel(string strPath, float fScale)
        {
            m_strModelPath = strPath;
            m_fScale = fScale;
        }

        public void ClearModel()
        {
            m_strModelPath = null;
        }

        public void ExecAction(int nAction, int nPress, int wParam, int lParam)
        {
            m_LastAction = new int[] { nAction, nPress, wParam, lParam };
        }
    }

    /// <summary>The engine's base library: packed files.</summary>
    public class KGBaseCLR
    {
        private bool m_bPakV3;

        public bool IsPakV3Used() { return m_bPakV3; }

        /// <summary>Copies a file of the working folder out to strLocalFile.</summary>
        public void LoadPakFileToLocal(string strPakFile, string strLocalFile)
        {
            if (File.Exists(strPakFile))
                File.Copy(strPakFile, strLocalFile, true);
        }
    }
}
