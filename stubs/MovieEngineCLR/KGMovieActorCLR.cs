// Stand-in for the 3D engine's managed wrappers: models and actors. A model keeps the file it was
// given, a handle and what is attached to it; a movie actor keeps the properties set on it, the
// file it was loaded from and the models bound to it. No model or animation file is read.
using System;
using System.Collections.Generic;

namespace MovieEngineCLR
{
    internal static class ModelHandles
    {
        private static long s_next = 1;
        public static long Next() { return s_next++; }
    }

    public class KGModelCLR
    {
        private readonly List<long> m_attached = new List<long>();
        private string m_file;
        private long m_handle;

        public void LoadModel(string strFileName) { m_file = strFileName; m_handle = ModelHandles.Next(); }
        public void ReleaseModel() { m_file = null; m_handle = 0; m_attached.Clear(); }
        public long GetModelHandle() { return m_handle; }
        public void AttachModel(long nModelHandle) { m_attached.Add(nModelHandle); }
        public void PlayAnimation(string strAniFile, int nPlayType, float fSpeed, int nOffsetTime) { }
        // Face data lives in the model file, which is not read: nothing is filled in.
        public void GetFaceModelName(ref string strFaceModelName) { }
        public void GetFaceAnimation(string strSuffix, ref string strAniName) { }
        // No file is written: non-zero reports the export as not done.
        public int ExportFaceMesh(string strFileName) { return 1; }
        public int ExportFaceLiftTexture(string strFileName) { return 1; }
    }

    public class KGMovieActorCLR
    {
        private readonly Dictionary<string, byte[]> m_properties = new Dictionary<string, byte[]>();
        private readonly List<long> m_bound = new List<long>();
        private string m_file;
        private long m_handle;

        public void Init() { m_handle = ModelHandles.Next(); }
        public void UnInit() { m_properties.Clear(); m_bound.Clear(); m_handle = 0; }
        public long GetModelHandle() { return m_handle; }
        public void ForceSetPartInfoForMdl() { }

        // Set, get, load and save of the actor's properties.
        public int OnDataFunction(IntPtr pArg)
        {
            CommandArg arg = CommandArg.Read(pArg);
            string key = arg.nPropertyType + "/" + arg.nPropertyID;
            switch ((actionType)arg.nActionType)
            {
                case actionType.MCA_SET:
                    m_properties[key] = arg.Buffer();
                    break;
                case actionType.MCA_GET:
                    byte[] kept;
                    m_properties.TryGetValue(key, out kept);
                    arg.Fill(kept);
                    break;
                case actionType.MCA_LOAD:
                    // The buffer names the file (or, with nTag 1, holds a represent id); it is not read.
                    m_file = arg.nTag == 1 ? null : System.Text.Encoding.Unicode.GetString(arg.Buffer()).TrimEnd('\0');
                    break;
            }
            arg.Write(pArg);
            return 1;
        }

        // Binding models to the actor's sockets: bind (handle first in the buffer), unbind, clear.
        public int OnAction(IntPtr pArg)
        {
            CommandArg arg = CommandArg.Read(pArg);
            byte[] bytes = arg.Buffer();
            switch ((actionType)arg.nActionType)
            {
                case actionType.MCA_OTHER_CUSTOM:
                    if (bytes.Length >= 8)
                        m_bound.Add(BitConverter.ToInt64(bytes, 0));
                    break;
                case actionType.MCA_OTHER_CUSTOM2:
                    if (bytes.Length >= 4)
                        m_bound.Remove(BitConverter.ToInt32(bytes, 0));
                    break;
                case actionType.MCA_OTHER_CUSTOM_CLEARBIND:
                    m_bound.Clear();
                    break;
            }
            return 1;
        }
    }

    /// <summary>An actor of the movie, as the editor reaches it by object id.</summary>
    public class KGActorCLR
    {
        private TressFXSimulationParam m_tressFx;

        public void SetTressFxSimulationParam(TressFXSimulationParam param) { m_tressFx = param; }
        // Reports whether a simulation setting was handed over before.
        public bool GetTressFxSimulationParam(TressFXSimulationParam param) { return m_tressFx != null; }
    }
}
