// Stand-in for the 3D engine's managed wrappers: the movie editor module. It keeps the objects and
// actions the editor creates (with the ids it hands out), their property values, the selection,
// the options and play settings, and reports the selection and the play's frame and end back to
// the registered receiver. Nothing is loaded, rendered or played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Threading;

namespace MovieEngineCLR
{
    public class KGMovieEditorCLR
    {
        // Byte sizes of the option blocks the editor marshals (engine option, scene view option,
        // post render option and parameters).
        private const int EngineOptionSize = 476, SceneViewOptionSize = 200, PostRenderOptionSize = 60, PostRenderParamSize = 32;
        // Event ids and instance kind of the receiver's protocol.
        private const int EventSelectedObjects = 8, EventPlotTheEnd = 10, EventPlotFrameMove = 11, InstanceObject = 0, InstanceRoot = 4;
        // The editor states that play the plot (play, record).
        private const int StatePlay = 4, StateRecord = 7;
        // The selection option that adds to the selection instead of replacing it.
        private const int SelectionAdd = 2;

        private readonly Kept m_kept = new Kept();
        // Editor settings (instance type 3) are kept under "Editor/" and outlive a cleared plot. The engine starts
        // recording at 30 fps, 1080 by 1920, image type 2 (jpg), record type 0 (property types 945, 963, 964, 965, 967).
        private const int InstanceEditor = 3;
        // A data track's key points (property type 798): a count, then that many keys; a track given none has a count of 0.
        private const int DataTrackKeyPoints = 798;
        private readonly Dictionary<string, byte[]> m_properties = new Dictionary<string, byte[]>
        {
            { "Editor/0/945/0", BitConverter.GetBytes(30f) }, { "Editor/0/963/0", BitConverter.GetBytes(1080) },
            { "Editor/0/964/0", BitConverter.GetBytes(1920) }, { "Editor/0/965/0", BitConverter.GetBytes(2) },
            { "Editor/0/967/0", BitConverter.GetBytes(0) },
        };
        private readonly Dictionary<uint, int> m_objects = new Dictionary<uint, int>();
        private readonly Dictionary<uint, uint> m_actionOwners = new Dictionary<uint, uint>();
        private readonly List<uint> m_selection = new List<uint>();
        private readonly Dictionary<int, KGActorCLR> m_actors = new Dictionary<int, KGActorCLR>();
        private KGEventReceiverCLR m_receiver;
        private static uint m_nextId = 1; // one numbering for the process, so a second editor object never reuses an ID
        private int m_nextPlot = 1;

        public void Init(string strStartupPath, int nLogCpp) { }
        public void UnInit() { m_receiver = null; }
        public void RegisterEventReceiver(KGEventReceiverCLR receiver) { m_receiver = receiver; }

        #region commands
        public int OnAction(IntPtr pArg)
        {
            CommandArg arg = CommandArg.Read(pArg);
            switch ((EnumMovieEditorCommand)arg.nActionType)
            {
                case EnumMovieEditorCommand.ADD_OBJECT:
                    arg.nInstanceID = m_nextId++;
                    m_objects[arg.nInstanceID] = arg.nInstanceType;
                    break;
                case EnumMovieEditorCommand.REMOVE_OBJECT:
                    m_objects.Remove(arg.nInstanceID);
                    m_selection.Remove(arg.nInstanceID);
                    Forget(arg.nInstanceID);
                    break;
                case EnumMovieEditorCommand.ADD_ACTION:
                    arg.nInstanceID = m_nextId++;
                    m_actionOwners[arg.nInstanceID] = (uint)arg.nTag;
                    m_kept.Set("ActionType" + arg.nInstanceID, arg.nInstanceType);
                    break;
                case EnumMovieEditorCommand.REMOVE_ACTION:
                    m_actionOwners.Remove(arg.nInstanceID);
                    Forget(arg.nInstanceID);
                    break;
                case EnumMovieEditorCommand.SELECTED_OBJ:
                    if (arg.nTag != SelectionAdd)
                        m_selection.Clear();
                    if (!m_selection.Contains(arg.nInstanceID))
                        m_selection.Add(arg.nInstanceID);
                    SendSelection();
                    break;
                case EnumMovieEditorCommand.SELECTED_OBJS:
                    {
                        // Buffer: a count, then that many ids.
                        byte[] bytes = arg.Buffer();
                        if (arg.nTag != SelectionAdd)
                            m_selection.Clear();
                        int count = bytes.Length >= 4 ? BitConverter.ToInt32(bytes, 0) : 0;
                        for (int i = 0; i < count && 4 + i * 4 + 4 <= bytes.Length; i++)
                        {
                            uint id = (uint)BitConverter.ToInt32(bytes, 4 + i * 4);
                            if (!m_selection.Contains(id))
                                m_selection.Add(id);
                        }
                        SendSelection();
                    }
                    break;
                case EnumMovieEditorCommand.UNSELECTED_OBJS:
                    m_selection.Clear();
                    SendSelection();
                    break;
                case EnumMovieEditorCommand.SETPLOTLOOP:
                    m_kept.Set("PlotLoop", arg.nTag);
                    break;
                case EnumMovieEditorCommand.SET_EDITOR_STATE:
                    m_kept.Set("EditorState", new[] { arg.nTag, (int)arg.nPropertyID, arg.nInstanceType, (int)arg.nInstanceID });
                    // nPropertyID is the frame to play from, nInstanceID the end frame (-1: none).
                    if (arg.nTag == StatePlay || arg.nTag == StateRecord)
                        Play((int)arg.nPropertyID, (int)arg.nInstanceID);
                    break;
                case EnumMovieEditorCommand.CLEARPLOT:
                    m_objects.Clear(); m_actionOwners.Clear(); m_selection.Clear();
                    foreach (string key in m_properties.Keys.Where(k => !k.StartsWith("Editor/", StringComparison.Ordinal)).ToList())
                        m_properties.Remove(key);
                    break;
                case (EnumMovieEditorCommand)EMOATION.DELB_ARCBALLCAMERA_REPRESENTLIGHT:
                    m_kept.Set("RepresentLight", arg.nTag);
                    break;
                case (EnumMovieEditorCommand)EMOATION.DELB_ARCBALLCAMERA_ISREPRESENTLIGHT:
                    arg.nTag = m_kept.Get<int>("RepresentLight");
                    break;
                case (EnumMovieEditorCommand)EMOATION.DELB_ACTION_SEEK_FRAME:
                    m_kept.Set("Frame" + arg.nInstanceID, arg.nTag);
                    break;
                default:
                    if (!LayerCommand(ref arg))
                        ScreenCommand(ref arg);
                    break;
            }
            arg.Write(pArg);
            return 1;
        }

        // Scene layers: each has an id, a name (ANSI in, 260 UTF-16 chars out) and the element ids it
        // holds. Showing, hiding and selecting a layer draw nothing here.
        private class Layer { public uint Id; public string Name; public List<uint> Elements = new List<uint>(); }
        private readonly List<Layer> m_layers = new List<Layer>();

        private bool LayerCommand(ref CommandArg arg)
        {
            if (arg.nActionType < (int)EnumLayerCommand.ADD || arg.nActionType > (int)EnumLayerCommand.RENAME)
                return false;
            int tag = arg.nTag;
            Layer layer = m_layers.Find(l => l.Id == (uint)tag);
            switch ((EnumLayerCommand)arg.nActionType)
            {
                case EnumLayerCommand.ADD:
                    m_layers.Add(layer = new Layer { Id = m_nextId++, Name = Marshal.PtrToStringAnsi(arg.pbyBuffer) });
                    arg.nTag = (int)layer.Id;
                    break;
                case EnumLayerCommand.REMOVE:
                    m_layers.Remove(layer);
                    break;
                case EnumLayerCommand.RENAME:
                    if (layer != null) layer.Name = Marshal.PtrToStringAnsi(arg.pbyBuffer);
                    break;
                case EnumLayerCommand.ADD_ELEMENTS:
                case EnumLayerCommand.REMOVE_ELEMENTS:
                    {
                        // Buffer: nPropertyType ids.
                        byte[] bytes = arg.Buffer();
                        for (int i = 0; layer != null && i < arg.nPropertyType && i * 4 + 4 <= bytes.Length; i++)
                        {
                            uint id = BitConverter.ToUInt32(bytes, i * 4);
                            layer.Elements.Remove(id);
                            if (arg.nActionType == (int)EnumLayerCommand.ADD_ELEMENTS)
                                layer.Elements.Add(id);
                        }
                    }
                    break;
                case EnumLayerCommand.COUNT:
                    arg.nTag = m_layers.Count;
                    break;
                case EnumLayerCommand.LIST:
                    {
                        // Buffer: all ids, then all names in 520-byte slots.
                        byte[] bytes = new byte[m_layers.Count * (4 + 520)];
                        for (int i = 0; i < m_layers.Count; i++)
                        {
                            BitConverter.GetBytes(m_layers[i].Id).CopyTo(bytes, i * 4);
                            string name = m_layers[i].Name ?? "";
                            System.Text.Encoding.Unicode.GetBytes(name.Substring(0, Math.Min(name.Length, 259))).CopyTo(bytes, m_layers.Count * 4 + i * 520);
                        }
                        arg.Fill(bytes);
                    }
                    break;
                case EnumLayerCommand.ELEMENT_COUNT:
                    arg.nPropertyID = layer == null ? 0 : (uint)layer.Elements.Count;
                    break;
                case EnumLayerCommand.ELEMENT_IDS:
                    if (layer != null)
                        arg.Fill(layer.Elements.ConvertAll(id => BitConverter.GetBytes(id)).SelectMany(b => b).ToArray());
                    break;
            }
            return true;
        }

        // A SET_X screen command keeps its values (nTag, nDataType and the buffer), GET_X gives them back.
        private void ScreenCommand(ref CommandArg arg)
        {
            string name = Enum.GetName(typeof(EnumMovieCmd), arg.nActionType);
            if (name == null || name.Length < 4)
                return;
            string key = "Screen" + name.Substring(4) + "/" + arg.nInstanceType;
            if (name.StartsWith("SET_", StringComparison.Ordinal))
            {
                m_kept.Set(key, new object[] { arg.nTag, arg.nDataType, arg.Buffer() });
            }
            else if (name.StartsWith("GET_", StringComparison.Ordinal))
            {
                object[] kept = m_kept.Get<object[]>(key);
                if (kept == null)
                    return;
                arg.nTag = (int)kept[0];
                arg.nDataType = (int)kept[1];
                arg.Fill((byte[])kept[2]);
            }
        }

        // Property writes and reads on objects, actions and the editor, keyed by instance id,
        // property type and property id: a write keeps the buffer and nTag, a read fills the
        // caller's buffer (or, given none, reports the kept length in nTag).
        public int OnDataAction(IntPtr pArg)
        {
            CommandArg arg = CommandArg.Read(pArg);
            string key = (arg.nInstanceType == InstanceEditor ? "Editor/" : "") + arg.nInstanceID + "/" + arg.nPropertyType + "/" + arg.nPropertyID;
            switch (arg.nActionType)
            {
                case (int)EnumCommandAction.MCA_DATA:
                case (int)EnumAtlAction.AA_MOVIE_SET_COMMAND:
                    m_properties[key] = arg.Buffer();
                    m_kept.Set("Tag" + key, arg.nTag);
                    break;
                case (int)CMODelegator.KProp_ActionType.EProp_ActionType_GET:
                case (int)EnumMovieCommandType.MOVIE_COMMAND_ACTION_CONFIG:
                case (int)EMOATION.DELB_GET_PROPERTY:
                case (int)EnumAtlAction.AA_MOVIE_COMMAND:
                    byte[] kept;
                    m_properties.TryGetValue(key, out kept);
                    if (arg.pbyBuffer != IntPtr.Zero && arg.nBufferLength > 0)
                        arg.Fill(kept);
                    else
                        arg.nTag = kept != null && kept.Length > 0 ? kept.Length : arg.nPropertyType == DataTrackKeyPoints ? 4 : m_kept.Get<int>("Tag" + key);
                    break;
            }
            arg.Write(pArg);
            return 1;
        }

        private void Forget(uint id)
        {
            string prefix = id + "/";
            foreach (string key in new List<string>(m_properties.Keys))
                if (key.StartsWith(prefix, StringComparison.Ordinal))
                    m_properties.Remove(key);
        }

        // Nothing advances frames here: a play reports its first frame and, where the editor gives
        // an end frame that this frame already reaches, its end. The events are posted to the
        // caller's message loop, so they arrive after the command returns, as from a frame loop.
        private void Play(int nFrame, int nEndFrame)
        {
            SendPlotEvent(EventPlotFrameMove, nFrame);
            if (nEndFrame >= 0 && nFrame >= nEndFrame)
                SendPlotEvent(EventPlotTheEnd, nFrame);
        }

        private void SendPlotEvent(int nEventId, int nFrame)
        {
            KGEventReceiverCLR receiver = m_receiver;
            if (receiver == null)
                return;
            SendOrPostCallback send = state =>
            {
                IntPtr pArg = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(EventArg)));
                try
                {
                    Marshal.StructureToPtr(new EventArg { nEventId = nEventId, nInstanceType = InstanceRoot, nTag = nFrame }, pArg, false);
                    receiver.OnReceive(pArg);
                }
                finally
                {
                    Marshal.FreeHGlobal(pArg);
                }
            };
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
                context.Post(send, null);
            else
                send(null);
        }

        private void SendSelection()
        {
            if (m_receiver == null)
                return;
            int[] ids = m_selection.ConvertAll(id => (int)id).ToArray();
            IntPtr buffer = Marshal.AllocHGlobal(Math.Max(ids.Length, 1) * 4);
            IntPtr pArg = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(EventArg)));
            try
            {
                if (ids.Length > 0)
                    Marshal.Copy(ids, 0, buffer, ids.Length);
                EventArg e = new EventArg
                {
                    nEventId = EventSelectedObjects, nInstanceType = InstanceObject, nTag = ids.Length,
                    nBufferLength = ids.Length * 4, pbyBuffer = buffer
                };
                Marshal.StructureToPtr(e, pArg, false);
                m_receiver.OnReceive(pArg);
            }
            finally
            {
                Marshal.FreeHGlobal(pArg);
                Marshal.FreeHGlobal(buffer);
            }
        }
        #endregion

        #region option blocks
        private int Keep(string key, IntPtr p, int size)
        {
            byte[] bytes = new byte[size];
            Marshal.Copy(p, bytes, 0, size);
            m_kept.Set(key, bytes);
            return 1;
        }

        private int Give(string key, IntPtr p, int size)
        {
            byte[] bytes = m_kept.Get<byte[]>(key) ?? new byte[size];
            Marshal.Copy(bytes, 0, p, size);
            return 1;
        }

        public int SetEngineOption(IntPtr p) { return Keep("EngineOption", p, EngineOptionSize); }
        public int GetEngineOption(IntPtr p) { return Give("EngineOption", p, EngineOptionSize); }
        public int SetSceneViewOption(IntPtr p) { return Keep("SceneViewOption", p, SceneViewOptionSize); }
        public int GetSceneViewOption(IntPtr p) { return Give("SceneViewOption", p, SceneViewOptionSize); }
        public int GetPostRenderOption(IntPtr p) { return Give("PostRenderOption", p, PostRenderOptionSize); }
        public int SetPostRenderParam(int nType, IntPtr p) { return Keep("PostRenderParam" + nType, p, PostRenderParamSize); }
        public int GetPostRenderParam(int nType, IntPtr p) { return Give("PostRenderParam" + nType, p, PostRenderParamSize); }
        public void SetPostRenderParamString(int nParamType, string strValue) { m_kept.Set("PostRenderParamString" + nParamType, strValue); }
        public void EnablePostRender(int nPostRender, int nEnable) { m_kept.Set("PostRender" + nPostRender, nEnable); }

        // Transforms (translation, scaling, rotation as pitch/yaw/roll in radians). The absolute
        // transform of a local one under a parent, and the local transform of an absolute one.
        public int GetAbsoluteRTS(IntPtr pParent, IntPtr pLocal, IntPtr pResult)
        {
            float[] p = ReadRTS(pParent), l = ReadRTS(pLocal);
            Quaternion qp = Rotation(p), ql = Rotation(l);
            Vector3 scaled = new Vector3(p[3] * l[0], p[4] * l[1], p[5] * l[2]);
            Vector3 pos = new Vector3(p[0], p[1], p[2]) + Vector3.Transform(scaled, qp);
            WriteRTS(pResult, pos, new Vector3(p[3] * l[3], p[4] * l[4], p[5] * l[5]), Quaternion.Concatenate(ql, qp));
            return 1;
        }

        public int GetRelativeRTS(IntPtr pParent, IntPtr pAbsolute, IntPtr pResult)
        {
            float[] p = ReadRTS(pParent), a = ReadRTS(pAbsolute);
            Quaternion inverse = Quaternion.Inverse(Rotation(p));
            Vector3 local = Vector3.Transform(new Vector3(a[0] - p[0], a[1] - p[1], a[2] - p[2]), inverse);
            WriteRTS(pResult, new Vector3(Div(local.X, p[3]), Div(local.Y, p[4]), Div(local.Z, p[5])),
                new Vector3(Div(a[3], p[3]), Div(a[4], p[4]), Div(a[5], p[5])), Quaternion.Concatenate(Rotation(a), inverse));
            return 1;
        }

        private static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
        private static Quaternion Rotation(float[] rts) { return Quaternion.CreateFromYawPitchRoll(rts[7], rts[6], rts[8]); }
        private static float[] ReadRTS(IntPtr p) { float[] rts = new float[9]; Marshal.Copy(p, rts, 0, 9); return rts; }

        private static void WriteRTS(IntPtr p, Vector3 trans, Vector3 scaling, Quaternion q)
        {
            float roll = (float)Math.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.Z * q.Z + q.X * q.X));
            float pitch = (float)Math.Asin(Math.Max(-1f, Math.Min(1f, 2 * (q.W * q.X - q.Y * q.Z))));
            float yaw = (float)Math.Atan2(2 * (q.W * q.Y + q.Z * q.X), 1 - 2 * (q.X * q.X + q.Y * q.Y));
            Marshal.Copy(new[] { trans.X, trans.Y, trans.Z, scaling.X, scaling.Y, scaling.Z, pitch, yaw, roll }, 0, p, 9);
        }

        public int LoadObjInHand(string strFileName, IntPtr pResourceArg) { m_kept.Set("ObjInHand", strFileName); return 1; }
        public int OnObjectAdded(int nTrackElementId, IntPtr pTrans) { return 1; }
        #endregion

        #region plots and exports
        public void LoadPlot(string strFileName, int nFlag, ref int nPlotInstanceId) { nPlotInstanceId = m_nextPlot++; }
        public void UnLoadPlot(int nPlotInstanceId) { }
        public void SavePlot(string strFileName, int nFlag, int nPlotInstanceId) { }
        public void BindPlotData(int nPlotInstanceId) { m_kept.Set("ActiveScene", nPlotInstanceId); }
        public int GetActiveMoiveSceneID() { return m_kept.Get<int>("ActiveScene"); }
        public void CorrectAnimationFusion(int nPlotInstanceId) { }
        public void ConversionOldData(string strOldFile, string strNewFile, int nStartFrame, int nEndFrame) { }
        public void SaveKmscToFile(string strFileName, int nFlag) { }
        public void ExportCameraTrack(string strFileName, int nCameraTrackId, int nCameraCLKId, int nConsultID) { }
        public void ExportResourceList(string strListFileName, int nPlotInstanceId) { }
        public void BeginExportResourceListGroup() { }
        public void ExportResourceListGroup(string strFilePath, int nPlotInstanceId) { }
        // No script runs here: the name of the last one asked for is kept.
        public void ExecScript(string strScriptFileName) { m_kept.Set("ExecScript", strScriptFileName); }
        public void ExecMovieCoreCommand(string strCommand) { }
        public void ExecMovieEditorCommand(string strCommand) { }
        // No script runs here: the last line is kept.
        public void ExcuteScript(string strScriptCMD) { m_kept.Set("Script", strScriptCMD); }
        public int GetLoadingTaskCount() { return 0; }
        public void GetLastFunctionResult(ref int nResult) { nResult = m_kept.Get<int>("LastFunctionResult"); }
        public void GetAllSubTitleContent(int nType, List<string> listContent) { }
        public void GetAllSubTitleContentID(int nType, List<int> listContentID) { }
        public void GetPointLightRadiusAndColor(string strPointName, ref float fRadius, ref int nColor) { }
        #endregion

        #region editor switches
        public void EnableEditorRender(bool bEnable) { m_kept.Set("EditorRender", bEnable); }
        public bool isEnableEditorRender() { return m_kept.Get<bool>("EditorRender"); }
        public void EnableFrameKeyRender(bool bEnable) { m_kept.Set("FrameKeyRender", bEnable); }
        public bool IsEnableFrameKeyRender() { return m_kept.Get<bool>("FrameKeyRender"); }
        public void EnableSelectionOutline(bool bEnable) { m_kept.Set("SelectionOutline", bEnable); }
        public bool IsEnableSelectionOutline() { return m_kept.Get<bool>("SelectionOutline"); }
        public void EnableChildPositionFix(bool bEnable) { m_kept.Set("ChildPositionFix", bEnable); }
        public void EnableDebug(bool bEnable) { m_kept.Set("Debug", bEnable); }
        public void EnableMapAsyncLoad(bool bEnable) { m_kept.Set("MapAsyncLoad", bEnable); }
        public void EnableModelAsyncLoad(bool bEnable) { m_kept.Set("ModelAsyncLoad", bEnable); }
        public void SetMainPlayerPosVisible(int nVisible) { m_kept.Set("MainPlayerPosVisible", nVisible); }
        public void SyncMainPlayerPosAttachObj(int nObjectId) { m_kept.Set("MainPlayerPosAttachObj", nObjectId); }
        public void SetCameraTrackPlayMethod(uint uMethod) { m_kept.Set("CameraTrackPlayMethod", uMethod); }
        public void SetCameraTrackPlaySpeedPerMS(float fSpeed) { m_kept.Set("CameraTrackPlaySpeed", fSpeed); }
        public void SetCurrentPackageIndex(int nIndex) { m_kept.Set("CurrentPackageIndex", nIndex); }
        public void SetTrackForEditor(int nTrackId) { m_kept.Set("TrackForEditor", nTrackId); }
        public void ChangePlayerBodyType(int nElementId, int nBodyType, int nNum) { m_kept.Set("BodyType" + nElementId, nBodyType); }
        public void ChangeAllPlayerBodyType(int nBodyType, int nNum) { m_kept.Set("AllBodyType", nBodyType); }
        #endregion

        public KGActorCLR GetActorCLR(int nObjectId)
        {
            KGActorCLR actor;
            if (!m_actors.TryGetValue(nObjectId, out actor))
                m_actors[nObjectId] = actor = new KGActorCLR();
            return actor;
        }
    }
}
