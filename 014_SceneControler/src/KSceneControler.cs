/*
 * Drives the scene editor from view events. ReceiveEvent drops events this object sent itself and
 * routes VIEW_EVENT to the handlers for new, open, save and save-as. New and open first close any
 * current scene; InitForm then hosts a fresh MainForm as a maximized MDI child of the app window,
 * and MAP_OPEND is broadcast. Closing that form clears m_MainForm and broadcasts MAP_CLOSED.
 * m_strSaveFileName carries the current map path from open or new into saving.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KCommonData;
using AppFramework;
using ResourcePack;

namespace SceneControler
{
    /// <summary>
    /// 场景编辑接口对象
    /// </summary>
    public class KSceneControler : IReceiver
    {

        // 场景编辑主窗体
        MainForm m_MainForm;

        // 保存文件名
        string m_strSaveFileName = string.Empty;

        // 选择地图窗体
        MapList s_MapList;

        /// <summary>
        /// 加入事件通道
        /// </summary>
        /// <param name="eType"></param>
        public void BindEvent(EnumEventType eType)
        {
            // With no event manager set, the object is never registered and receives no events.
            if (GlobalObj.EventManager != null)
            {
                GlobalObj.EventManager.AddReceiver(eType, this);
            }
        }

        #region 响应视图事件
        void _ReceiveViewEvent(object pSender, KEventArg e)
        {
            string strMsg;
            try
            {
                // View event ids not listed below fall through the switch with no action.
                EnumViewEvent eEventID = (EnumViewEvent)e.EventId;
                switch (eEventID)
                {
                    // 新建地图
                    case EnumViewEvent.NEW_MAP:
                        {
                            OnNewMap();
                        }
                        break;

                    // 打开地图
                    case EnumViewEvent.OPEN_MAP:
                        {
                            OnOpenMap();
                        }
                        break;

                    // 保存地图
                    case EnumViewEvent.SAVE_MAP:
                        {
                            SaveToFile(false);
                        }
                        break;

                    // 地图另存为
                    case EnumViewEvent.SAVE_MAP_AS:
                        {
                            SaveToFile(true);
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // An exception from any handler is shown in a message box instead of reaching the
                // event manager.
                strMsg = "KSceneControler::_ReceiveViewEvent :" + exp.Message;
                MessageBox.Show(strMsg);
            }
        }
        #endregion

        #region IReceiver 成员

        public void ReceiveEvent(object pSender, KEventArg e)
        {
            // MapOpened and MapClosed send VIEW_EVENT with this object as the sender; this check
            // keeps those events from being routed back into _ReceiveViewEvent.
            if (pSender == this)
            {
                return;
            }

            string strMsg;
            try
            {
                switch (e.eType)
                {
                    case EnumEventType.VIEW_EVENT:
                        _ReceiveViewEvent(pSender, e);
                        break;
                }
            }
            catch (Exception exp)
            {
                strMsg = "MainForm::ReceiveEvent :" + exp.Message;
                MessageBox.Show(strMsg);
            }
        }

        #endregion

        /// <summary>
        /// 打开场景文件
        /// </summary>
        /// <param name="strMapName">地图名</param>
        void LoadScene(string strMapName)
        {
            // InitForm builds a new MainForm on every call, so callers run CloseScene first.
            InitForm();
            if (m_MainForm != null)
            {
                // 加载场景
                m_MainForm.LoadScene(strMapName);
                // 显示地图名
                m_MainForm.Text = FileHelper.GetFileNameNoExt(strMapName);

                // 加载地图成功，发送事件
                MapOpened();
            }
        }

        /// <summary>
        /// 创建场景
        /// </summary>
        /// <param name="nSceneSize">场景尺寸</param>
        void CreateScene(int nSceneSize)
        {
            InitForm();
            if (m_MainForm != null)
            {
                // 创建场景
                m_MainForm.CreateScene(nSceneSize);
                // 新建场景
                m_MainForm.Text = "新建场景";

                // 创建场景成功，发送事件
                MapOpened();
            }
        }

        /// <summary>
        /// 关闭场景
        /// </summary>
        void CloseScene()
        {
            if (m_MainForm != null)
            {
                // Close raises FormClosing, and SceneFormClosing then nulls m_MainForm and
                // broadcasts MAP_CLOSED.
                m_MainForm.Close();
            }
        }

        /// <summary>
        /// 保存场景到文件
        /// </summary>
        /// <param name="bSaveAs">另存为</param>
        void SaveToFile(bool bSaveAs)
        {
            // The prompt is shown on an explicit save-as, when the file does not exist, or when
            // the path lacks "\source\Map\". After OnNewMap the name is empty, File.Exists("")
            // returns false, and so the first save prompts for a name.
            bool bSaveAS = false;
            // 没有保存的文件名
            if (bSaveAs || !File.Exists(m_strSaveFileName))
            {
                bSaveAS = true;
            }
            else
            {
                // 文件名是否包含路径
                int nPos =  m_strSaveFileName.IndexOf("\\source\\Map\\");
                if (nPos == -1)
                {
                    bSaveAS = true;
                }
            }

            if (bSaveAS)
            {
                SaveForm saveForm = new SaveForm();
                MainWindow mainWindow = GlobalObj.App.GetMainWindow();
                // Cancelling returns before the directory or m_strSaveFileName is changed.
                if (saveForm.ShowDialog(mainWindow) != DialogResult.OK)
                {
                    return;
                }

                // 创建保存文件目录
                string strMapDir = Application.StartupPath + "\\source\\Map\\" + saveForm.MapName + "\\";
                if (!Directory.Exists(strMapDir))
                {
                    Directory.CreateDirectory(strMapDir);
                }

                // The stored path lets a later SAVE_MAP write to it directly without prompting.
                m_strSaveFileName = strMapDir + saveForm.MapName + ".map";

                if (m_MainForm != null)
                {
                    m_MainForm.SaveMap(m_strSaveFileName);
                }
            }
            else
            {
                if (m_MainForm != null)
                {
                    m_MainForm.SaveMap(m_strSaveFileName);
                }
            }
        }

        /// <summary>
        /// 初始化主窗口
        /// </summary>
        void InitForm()
        {
            m_MainForm = new MainForm();
            // 窗口关闭推出场景编辑
            m_MainForm.FormClosing += new FormClosingEventHandler(SceneFormClosing);
            m_MainForm.TopLevel = false;
            m_MainForm.WindowState = FormWindowState.Maximized;

            MainWindow mainWindow = GlobalObj.App.GetMainWindow();
            // The main window must be an MDI container before MdiParent is assigned; otherwise
            // WinForms throws.
            mainWindow.IsMdiContainer = true;
            m_MainForm.MdiParent = mainWindow;
            m_MainForm.Show();
        }

        /// <summary>
        /// 地形编辑主窗口关闭
        /// </summary>
        void SceneFormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the reference makes a later CloseScene or SaveToFile skip the closed form.
            m_MainForm = null;
            MapClosed();
        }

        /// <summary>
        /// 地图创建
        /// </summary>
        void MapOpened()
        {
            if (GlobalObj.EventManager != null)
            {
                // 地图创建/加载成功
                KEventArg argMapOpen = new KEventArg(EnumEventType.VIEW_EVENT, EnumViewEvent.MAP_OPEND, null);
                // This object is the sender, so other receivers react to the event while
                // ReceiveEvent here ignores it.
                GlobalObj.EventManager.SendEvent(this, argMapOpen);
            }
        }

        /// <summary>
        /// 地图关闭
        /// </summary>
        void MapClosed()
        {
            if (GlobalObj.EventManager != null)
            {
                // 地图关闭/退出
                KEventArg argMapOpen = new KEventArg(EnumEventType.VIEW_EVENT, EnumViewEvent.MAP_CLOSED, null);
                GlobalObj.EventManager.SendEvent(this, argMapOpen);
            }
        }

        /// <summary>
        /// 打开地图
        /// </summary>
        void OnOpenMap()
        {
            // MapList is created on the first open and reused for later ones.
            if (s_MapList == null)
            {
                s_MapList = new MapList();
            }

            // Only DialogResult.Yes confirms a choice; any other result leaves the current scene
            // as it is.
            if (s_MapList.ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            CloseScene();
            m_strSaveFileName = s_MapList.FilePath;
            // The chosen path becomes the save target, so SAVE_MAP overwrites the map that was
            // opened.
            LoadScene(m_strSaveFileName);
        }

        /// <summary>
        /// 地图创建
        /// </summary>
        void OnNewMap()
        {
            BulidTerrain bulidDlg = new BulidTerrain();
            MainWindow mainWindow = GlobalObj.App.GetMainWindow();

            if (DialogResult.OK == bulidDlg.ShowDialog(mainWindow))
            {
                // The save name is cleared after the old scene closes, so the first save of the
                // new scene prompts for a name.
                CloseScene();
                m_strSaveFileName = string.Empty;
                CreateScene(bulidDlg.MapSize);
            }
        }
    }
}
