/*
 * Provides a separate window that previews a model through KGModelEditorCLR, and a process-wide
 * event hub that passes resource selections to every open preview. Keyboard, mouse-move and wheel
 * input become editor camera actions. Each ModelView registers with ResEventManager.Instance when
 * it is built and unregisters when it closes. While it is registered, a ResourceSelected event
 * from any other sender loads the selected path into its editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EngineInterop;


namespace ResourceForm
{
    public enum REId
    {
        ResourceSelected,
    }

    /// <summary>
    /// Event payload. The one-parameter constructor leaves Param2 null, so receivers should only
    /// read the parameters that their event id defines.
    /// </summary>
    public class REArg
    {
        public REId Id;
        public object Param1;
        public object Param2;

        public REArg(REId id, object Param1)
        {
            Id = id;
            this.Param1 = Param1;
            Param2 = null;
        }
        public REArg(REId id, object Param1, object Param2)
        {
            Id = id;
            this.Param1 = Param1;
            this.Param2 = Param2;
        }
       
    }
    public interface IResReceiver
    {
        void ReceiveEvent(object pSender, REArg e);
    }

    /// <summary>
    /// Singleton broadcast list. Receivers are called in the order they were added, and a receiver
    /// that was added twice gets each event twice.
    /// </summary>
    public class ResEventManager
    {
        public static ResEventManager Instance
        {
            get
            {
                return s_EventManager;
            }
        }
        private static ResEventManager s_EventManager = new ResEventManager();

        private List<IResReceiver>
            m_listReceiver = new List<IResReceiver>();

        public void AddReceiver(IResReceiver pIReceiver)
        {
            m_listReceiver.Add(pIReceiver);
        }
        public void RemoveReceiver(IResReceiver pIReceiver)
        {
            m_listReceiver.Remove(pIReceiver);
        }

        /// <summary>
        /// Calls every receiver synchronously on the caller's thread, including the sender, so each
        /// receiver filters out its own events.
        /// </summary>
        public void SendEvent(object pSender, REArg eArg)
        {
            for (int i = 0; i < m_listReceiver.Count; i++)
            {
                IResReceiver pIgrComp = m_listReceiver[i];
                pIgrComp.ReceiveEvent(pSender, eArg);
            };
        }

    }

    public partial class ModelView : Form, IResReceiver
    {
        private KGModelEditorCLR m_ModelEditor = null;
        /// <summary>
        /// Starts at -1 and is passed by reference to AddOutputWindow.
        /// </summary>
        private int nOutputWindows = -1;
        /// <summary>
        /// The editor is created and initialized before the designer code runs. Reading this.Handle
        /// in the last step makes the window handle exist, so the editor can be bound to it as an
        /// output window.
        /// </summary>
        public ModelView()
        {
            m_ModelEditor = new KGModelEditorCLR();

            m_ModelEditor.Init();

            InitializeComponent();

            ResEventManager.Instance.AddReceiver(this); 

            m_ModelEditor.AddOutputWindow("ModelView", this.Handle.ToInt32(), 0, ref nOutputWindows);
        }

        /// <summary>
        /// Packs two 16-bit values into one int, like a Win32 lParam. For example, x=10 and y=20
        /// give 10 | (20 &lt;&lt; 16) = 1310730. A negative coordinate keeps only its low 16 bits,
        /// so -1 becomes 0xFFFF.
        /// </summary>
        private static int MakeLParam(int loWord, int hiWord)
        {
            return ((int)loWord & 0xFFFF) | ((int)hiWord & 0xFFFF) << 16;
        }
        public void LoadModel(string strModelName, float fScale)
        {
            m_ModelEditor.OpenModel(strModelName, fScale);
        }
        public void LoadModel(string strModelName)
        {
            m_ModelEditor.OpenModel(strModelName, 1);
        }
        public void ClearModel()
        {
            m_ModelEditor.ClearModel();
        }
      
        /// <summary>
        /// nPress is 1 on key down and 0 on key up, so each WASD/QE movement action receives a
        /// start and a stop for the same key.
        /// </summary>
        private void _OnKey(Keys KeyCode, int nPress)
        {
            if (KeyCode == Keys.W)
            {
                m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Forward, nPress, 0, 0);
            }
            if (KeyCode == Keys.S)
            {
                m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Backward, nPress, 0, 0);
            }
            if (KeyCode == Keys.A)
            {
                m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Left, nPress, 0, 0);
            }
            if (KeyCode == Keys.D)
            {
                m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Right, nPress, 0, 0);
            }
            if (KeyCode == Keys.Q)
            {
                m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Up, nPress, 0, 0);
            }
            if (KeyCode == Keys.E)
            {
                m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Down, nPress, 0, 0);
            }
        }
    
        private void ModelView_KeyDown(object sender, KeyEventArgs e)
        {
            _OnKey(e.KeyCode, 1);
            // Z resets the camera on key down only; there is no matching release.
            switch (e.KeyCode)
            {
                case Keys.Z:
                    m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Reset, 0, 0, 0);
                    break;
                default:
                    break;
            }
        }

        private void ModelView_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_ModelEditor == null)
                return;
            _OnKey(e.KeyCode, 0);
        }

        private void ModelView_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_ModelEditor == null)
                return;
        }

        private void ModelView_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_ModelEditor == null)
                return;
            int xy = MakeLParam(e.X, e.Y);

            // An exact match on e.Button means that pressing both buttons triggers neither pan nor
            // rotate. Any held modifier key also blocks both actions.
            if (e.Button == MouseButtons.Middle)
            {
                if (ModifierKeys == Keys.None)
                {
                    m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Pan, 1, 0, xy);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (ModifierKeys == Keys.None)
                {
                    m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Rotate, 1, 0, xy);
                }
            }

            // Sent on every mouse move, whether or not a button is down.
            m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Del_SetPosition, 1, 0, xy);
        }

        protected override void WndProc(ref Message m)
        {
            // For this message the int value of WParam is tested only for its sign. A negative
            // value zooms with direction argument 0 and a positive value with 1; zero does
            // nothing.
            if (m.Msg == 0x20A)
            {
                int iWheel = unchecked((int)m.WParam.ToInt64());
                if (iWheel < 0)
                {
                    m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Zoom, 1, 0, 1);

                }
                else if (iWheel > 0)
                {
                    m_ModelEditor.ExecAction((int)KGE3DEditorAction.EEA_Camera_Zoom, 1, 1, 1);
                }
            }

            base.WndProc(ref m);
        }

        private void ModelView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ModelEditor != null)
            {
                m_ModelEditor.Uninit();
            }
            // After this, the KeyUp and MouseMove handlers return early because they check for
            // null.
            m_ModelEditor = null;
 
            ResEventManager.Instance.RemoveReceiver(this);
        }

        #region IResReceiver 成员

        public void ReceiveEvent(object pSender, REArg eArg)
        {
            // Skips events this view sent itself.
            if (pSender == this)
                return;
            try
            {
                switch (eArg.Id)
                {
                    case REId.ResourceSelected:
                        {
                            // If Param1 is not a string, the cast gives null and LoadModel is
                            // called with null.
                            string pThis = eArg.Param1 as string;
                            LoadModel(pThis);
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                string strErr = "ModelView::ReceiveEvent :" + ex.Message;
                MessageBox.Show(strErr);
            }
        }

        #endregion
    }
}
