/*
 * Connects LogicDataModel to LogicalInfoForm. It loads the current plot's map data on a background
 * task, passes the model's load events to the form, and places the loaded NPCs in the editor
 * scene, either all at once or a batch per timer tick. The model raises its events on the worker
 * thread, so every handler reaches the form through Control.Invoke. Events are bound in the
 * constructor and unbound when the view closes.
 */
using MovieEngineCLR;
using System.Windows.Forms;

namespace MovieEditor.LogicalInfo
{
    public class LogicalInfoPresenter
    {
        private readonly LogicalInfoForm m_view;
        private readonly LogicDataModel m_data;
        /// <summary>
        /// Null until LoadLogicData starts a load; the form reads LoadTaskComplete only after
        /// checking AsyncLoad.
        /// </summary>
        private System.Threading.Tasks.Task m_taskLoadLogicInfo;
        private bool m_bAsyncAddNpcToScene;
        /// <summary>
        /// Index of the next NPC that OnTick will add; reset to 0 when a batched add finishes.
        /// </summary>
        private int m_nCurNPCAddNum;
        
        public System.Threading.CancellationTokenSource m_cts = new System.Threading.CancellationTokenSource();

        public bool EnableAsyncAddNpcToScene
        {
            get { return m_bAsyncAddNpcToScene; }
            set { m_bAsyncAddNpcToScene = value; }
        }
        public bool AsyncLoad { get; set; }

        public bool LoadTaskComplete
        {
            get { return m_taskLoadLogicInfo.IsCompleted; }
        }
        public LogicalInfoPresenter(LogicalInfoForm view, LogicDataModel data)
        {
            m_view = view;
            m_data = data;
            // Gives the form its presenter before it is shown, which the form's Load handler
            // depends on.
            view.Presenter = this;

            BindDataEvent();
        }

        private void BindDataEvent()
        {
            m_data.BeforeLoadEvent += OnBeforeLoad;
            m_data.AfterLoadEvent += OnAfterLoad;
            m_data.BeforeLoadNpcEvent += OnBeforeLoadNpcData;
            m_data.AfterLoadNpcEvent += OnAfterLoadNpcData;
            m_data.CurentLoadNpcEvent += OnCurentLoadNpc;
        }
        private void UnBindDataEvent()
        {
            m_data.CurentLoadNpcEvent -= OnCurentLoadNpc;
            m_data.AfterLoadNpcEvent -= OnAfterLoadNpcData;
            m_data.BeforeLoadNpcEvent -= OnBeforeLoadNpcData;
            m_data.AfterLoadEvent -= OnAfterLoad;
            m_data.BeforeLoadEvent -= OnBeforeLoad;
        }

        /// <summary>
        /// A new map path starts a background task that runs the model's load with the map path as
        /// the task's state argument.
        /// </summary>
        public void LoadLogicData()
        {
            System.Action<object> action = (obj) => {
                string strMapFile = obj as string;
                m_data.LoadMapLogicInfo(strMapFile);
            };
            string mapFile = MovieEditor.DataLayer.PlotDataManager.Instance.PlotData.MapPath;
            if (mapFile != m_data.MapFile) {
                m_taskLoadLogicInfo = new System.Threading.Tasks.Task(action, mapFile, m_cts.Token);
                m_taskLoadLogicInfo.Start();
                AsyncLoad = true;
            } else if(m_data.LoadFinished) {
                OnAfterLoadNpcData();
                OnAfterLoad();
            }
        }

        public void AddAllNpcToScene()
        {
            for (int i = 0; i < m_data.NpcNum; ++i)
            {
                AddNpcToScene(m_data.NpcDataList[i]);
            }
        }

        /// <summary>
        /// Removes the models from the scene only; the NPC list stays, so the NPCs can be added
        /// again.
        /// </summary>
        public void ClearAllNpc()
        {
            EditorLayer.MainFrm.sceneform.Scene.ClearRepresentModel();
            m_view.UpdateStatusText("NPC清除完毕");
        }

        /// <summary>
        /// Copies the model's float3 and float4 into the engine's CLR vector types field by field,
        /// then places the representation model by its ID.
        /// </summary>
        private void AddNpcToScene(NPCData npcData)
        {
            CLRfloat3 pos = new CLRfloat3();
            pos.x = npcData.pos.x;
            pos.y = npcData.pos.y;
            pos.z = npcData.pos.z;
            CLRfloat4 quat = new CLRfloat4();
            quat.x = npcData.quat.x;
            quat.y = npcData.quat.y;
            quat.z = npcData.quat.z;
            quat.w = npcData.quat.w;
            EditorLayer.MainFrm.sceneform.Scene.AddRepresentModel(npcData.nRepresentID, pos, quat);
        }

        public void OnTick()
        {
            if (m_bAsyncAddNpcToScene)
            {
                m_view.EnableProgressBar(true);
                m_view.EnableAddNpc(false);
                m_view.UpdateStatusText("添加npc到场景");
                int i = m_nCurNPCAddNum;
                // Adds at most 10 NPCs per tick, starting at m_nCurNPCAddNum. With 25 NPCs, the
                // first tick covers 0-9, the second 10-19 and the third 20-24, after which i is 25
                // and the batch run ends. With 0 NPCs it ends on the first tick.
                for (; i - m_nCurNPCAddNum < 10 && i < m_data.NpcNum; ++i)
                {
                    AddNpcToScene(m_data.NpcDataList[i]);

                    // The bar uses the index before it is incremented, so with 25 NPCs the last
                    // value is 24/25, which gives 96.
                    float rollValue = (float)i / m_data.NpcNum;
                    m_view.UpdateProgressBar((int)(rollValue * 100));
                }
                m_nCurNPCAddNum = i;
                if (i >= m_data.NpcNum)
                {
                    m_bAsyncAddNpcToScene = false;
                    m_view.EnableProgressBar(false);
                    m_view.EnableAddNpc(true);
                    m_view.UpdateStatusText("添加npc完毕");
                    m_nCurNPCAddNum = 0;
                }
            }
        }

        public void OnViewClosing()
        {
            // Detaches from the model so later loads do not call back into this closed form.
            UnBindDataEvent();
        }

        private void OnBeforeLoad()
        {
            // Control.Invoke is synchronous, so the worker thread waits until the form has applied
            // each update.
            m_view.Invoke(new System.Action<bool>(m_view.EnableProgressBar), true);
            m_view.Invoke(new System.Action<string>(m_view.UpdateStatusText), "加载逻辑数据");
        }

        private void OnAfterLoad()
        {
            m_view.Invoke(new System.Action<string>(m_view.UpdateStatusText), "逻辑数据加载完毕");
            m_view.Invoke(new System.Action<bool>(m_view.EnableProgressBar), false);
        }

        private void OnBeforeLoadNpcData()
        {
            m_view.Invoke(new System.Action<string>(m_view.UpdateStatusText), "加载NPC数据");
        }

        private void OnAfterLoadNpcData()
        {
            m_view.Invoke(new System.Action<string>(m_view.UpdateStatusText), "NPC数据加载完毕");
            m_view.Invoke(new System.Action<bool>(m_view.EnableAddNpc), true);
        }

        private void OnCurentLoadNpc(int nNum)
        {
            // Percentage of NPCs read so far; index 3 of 12 gives 25.
            float rollValue = (float)nNum / m_data.NpcNum;
            m_view.Invoke(new System.Action<int>(m_view.UpdateProgressBar), (int)(rollValue * 100));
        }
    }
}
