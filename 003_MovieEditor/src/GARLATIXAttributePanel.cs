/*
 * Shows the attribute tree of the current RC effect held by GARLATIXAttributeOperator.Instance in
 * a WinForms panel, and keeps that tree in step with files, the engine and the plot timeline. An
 * .rcidx or .rcdb can arrive from the buttons, the index dialog or a plot ValueChanged event. In
 * each case the operator loads it first; the panel then attaches the operator's node to a
 * CustomPropertyTree, re-hooks the property bag events, records the effect name and node, selects
 * the effect in the combo box and resets RC in the scene. UpdateView takes PlotDataManager events
 * and re-reads values from the engine, throttled while the time shaft moves. Selecting an RC
 * action links it to the panel, and with selection lock on, the tree narrows to the properties
 * that action drives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.TimeLine;
using MovieEditor.Property;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar;
using System.Linq;
using System.Collections;

namespace MovieEditor
{
    /// <summary>
    /// KRC表现属性面板
    /// </summary>
    public class GARLATIXAttributePanel : UserControl, IView
    {
        #region// 密封数据成员
        /// <summary>
        /// Directory of the last loaded or saved RC file, first seeded from the scene file's
        /// folder. While it is empty, the Load and LoadData buttons and both rcdb refresh paths
        /// return without doing anything.
        /// </summary>
        private string m_strRCDBDirRecord = string.Empty;
        // 现在正在处理的RCEffect记录用
        private string m_strEffectNameRecord = string.Empty;
        /// <summary>
        /// Holds Param1 of the last SceneViewAdded event; it stays -1 until such an event arrives.
        /// </summary>
        private int    m_nMapIDRecord     = -1;
        /// <summary>
        /// Set to false around code that changes the combo box selection, so that
        /// ComboBoxRCEffect_SelectedIndexChanged does not treat that change as a user pick and
        /// reload the effect.
        /// </summary>
        private bool m_bComboBoxEvent = true;

        /// <summary>
        /// Tree control that displays the attribute node; it is created in InitCustomPropertyView
        /// and placed inside propertyPanel.
        /// </summary>
        private CustomPropertyTree m_propertyView;
        /// <summary>
        /// Bridges edits in m_propertyView to the RC attributes. AttachPropertyEvent is called
        /// again after every AttachCustomAttributte so that the newly attached node's items raise
        /// events.
        /// </summary>
        private GARLATIXAttributePropertyBag m_propertyBag;

        /// <summary>
        /// Node recorded at the last successful load or effect switch. Restore pushes its values
        /// back, but only while the engine's current effect still matches m_strEffectNameRecord.
        /// </summary>
        private KBaseAttributeNode m_attrbuteRecord;

        /// <summary>
        /// When true, selecting an RC action narrows the tree to that action's properties. It is
        /// toggled from the label's context menu.
        /// </summary>
        private bool m_bSelectionLock;
        /// <summary>
        /// Tick count of the last throttled refresh during ChangeTimeShaft. Its start value of 0
        /// makes the first such event always refresh.
        /// </summary>
        private long m_nLastTick;
        /// <summary>
        /// ID of the linked RC action; uint.MaxValue means no action is linked and disables both
        /// context menu commands.
        /// </summary>
        private uint m_nAttachActionID = uint.MaxValue;

        // index选择面板
        private GARLATIXIndexPanel ms_rcidxSelectPanel = new GARLATIXIndexPanel();

        /// <summary>
        /// Designer container disposed in Dispose; the controls below are created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ComboBox comboBoxRCEffect;
        private System.Windows.Forms.Panel propertyPanel;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button buttonRCIndex;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonRestore;
        private System.Windows.Forms.Label labelActionMenu;
        private System.Windows.Forms.Button button_LoadData;
        #endregion

        #region// 密封函数

        /// <summary>
        /// Registers with PlotDataManager so that UpdateView receives events, then builds the
        /// designer controls. The setup calls that follow rely on those controls:
        /// InitCustomPropertyView adds its tree to propertyPanel, and the combo box is filled from
        /// the operator's effect names.
        /// </summary>
        public GARLATIXAttributePanel()
        {
            PlotDataManager.Instance.AddView(this);
            InitializeComponent();

            InitActionLabelMenu();
            InitCustomPropertyView();
            SetupCurrentRcDataStoreDir();
            SetupRCEffectComboBox();
            InitButtonTips();
            ms_rcidxSelectPanel.AfterRcIndexPathChangeEvent += Ms_rcidxSelectPanel_AfterRcIndexPathChangeEvent;
        }

        /// <summary>
        /// Runs when the index selection panel reports a new rcidx path; it takes the same load
        /// path as the RcIndex button.
        /// </summary>
        private void Ms_rcidxSelectPanel_AfterRcIndexPathChangeEvent(object sender, GARLATIXIndexPanel.RCIndexChangeEventArgs e)
        {
            LoadRcidxAndEnvironment(e.RcidxPath);
        }

        /// <summary>
        /// Creates the property tree, docks it to fill propertyPanel and makes its tooltips show
        /// immediately. The BeforeTooltipDisplay handler hides tooltips for properties with no
        /// description.
        /// </summary>
        private void InitCustomPropertyView()
        {
            m_propertyView = new CustomPropertyTree();
            m_propertyView.Dock = System.Windows.Forms.DockStyle.Fill;
            m_propertyView.Show();
            propertyPanel.Controls.Add(m_propertyView);
            m_propertyView.PropertyGrid.SuperTooltip.ShowTooltipImmediately = true;
            m_propertyView.PropertyGrid.SuperTooltip.BeforeTooltipDisplay += 
                new SuperTooltipEventHandler(PropertyGridSuperTooltipEvent_BeforeDisplay);
            m_propertyBag = new GARLATIXAttributePropertyBag(m_propertyView);
            m_propertyBag.AttachPropertyEvent();
        }

        /// <summary>
        /// Loads the environment.json and playerEnvironment.json that sit beside the rcidx file,
        /// then loads the rcidx itself. Both JSON files are first extracted from the pak into
        /// temporary files under StartupPath, fed to the scene form, and deleted after the rcidx
        /// load. Any exception is shown in a message box.
        /// </summary>
        private void LoadRcidxAndEnvironment(string strRcidxPath)
        {
            try
            {
                // For an rcidx at "maps\a\a.rcidx", this builds "maps\a\environment.json".
                string envJsonPath       = string.Join("\\", new string[]
                {
                    Path.GetDirectoryName(strRcidxPath),
                    "environment.json"
                });
                string playerEnvJsonPath = string.Join("\\", new string[]
                {
                    Path.GetDirectoryName(strRcidxPath),
                    "playerEnvironment.json"
                });

                string loadedEnvJsonPath       = string.Join("\\", new string[]
                {
                    EditorLayer.StartupPath,
                    "__environmentTmp.json"
                });
                string loadedPlayerEnvJsonPath = string.Join("\\", new string[]
                {
                    EditorLayer.StartupPath,
                    "__playerEnvironmentTmp.json"
                });

                bool bLoadGlobalEnvSuccessfully = true;
                bool bLoadActorEnvSuccessfully  = true;


                // A non-zero result from either extraction returns at once, without a message, so
                // the rcidx is not loaded and no temporary file is deleted. The || means the
                // player file is not extracted when the first extraction fails.
                if (EngineLayer.atlBaselib.LoadPakFileToLocal(envJsonPath, loadedEnvJsonPath) != 0
                    ||
                    EngineLayer.atlBaselib.LoadPakFileToLocal(playerEnvJsonPath,loadedPlayerEnvJsonPath) != 0)
                {
                    return;
                }

                // An extraction that succeeded can still leave no file. Each missing file only
                // shows a toast and skips its own load; the rcidx load still goes ahead.
                if (!File.Exists(loadedEnvJsonPath))
                {
                    string strMsg = "GARLATIXAttributePanel.ButtonRCIndex_Click\n" +
                        "Pak包中获取环境文件失败";
                    ToastNotification.Show(this, strMsg, eToastPosition.BottomCenter);
                    bLoadGlobalEnvSuccessfully = false;
                }
                if (!File.Exists(loadedPlayerEnvJsonPath))
                {
                    string strMsg1 = "GARLATIXAttributePanel.ButtonRCIndex_Click\n" +
                        "Pak包中获取角色环境文件失败";
                    ToastNotification.Show(this, strMsg1, eToastPosition.BottomCenter);
                    bLoadActorEnvSuccessfully = false;
                }

                SceneForm sceneForm = EditorLayer.MainFrm.sceneform;

                if (bLoadGlobalEnvSuccessfully)
                {
                    sceneForm.LoadEnvironmentParam(loadedEnvJsonPath);
                }
                if (bLoadActorEnvSuccessfully)
                {
                    sceneForm.LoadActorEnvironmentParam(loadedPlayerEnvJsonPath);
                }

                LoadRcIndexFile(strRcidxPath);

                // File.Delete does not throw when the file is absent, so this also covers the
                // missing-file cases above.
                File.Delete(loadedEnvJsonPath);
                File.Delete(loadedPlayerEnvJsonPath);

            }
            catch (Exception ex)
            {
                MessageBox.Show("GARLATIXAttributePanel::LoadRcidxAndEnvironment " + ex.Message);
            }
        }

        /// <summary>
        /// Right-clicking the action label builds its context menu.
        /// </summary>
        private void InitActionLabelMenu()
        {
            labelActionMenu.MouseDown += OnLabelActionMenu_MouseDown;
        }

        // 从RcdbFile中刷新Panel (加载.rcdb文件)
        private void RefreshPanel_FromRcdbFile(string strRcdbFile)
        {
            // LoadRcDBFile sets this from the file's directory just before calling, so this
            // returns only for a path with no directory part.
            if (m_strRCDBDirRecord.Length <= 0)
            {
                return;
            }
            // The operator loads the whole rcdb and makes its effect current. The panel then reads
            // the effect name and attribute node back from the operator rather than from the file.
            GARLATIXAttributeOperator.Instance.LoadRcdbFile(strRcdbFile);
            string strEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            KBaseAttributeNode attrNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            // The tree, the event hookup and the restore records change only when the operator
            // returns a node. The combo box sync and the RC reset below run either way.
            if (attrNode != null)
            {
                m_propertyView.AttachCustomAttributte(attrNode);
                m_propertyBag.AttachPropertyEvent();

                m_strEffectNameRecord = strEffectName;

                m_attrbuteRecord = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            }
            SetupRCEffectComboBoxFromEffectName(strEffectName);
            ResetRCOption();
        }

        /// <summary>
        /// The tooltip is created locally; only LoadData gets one.
        /// </summary>
        private void InitButtonTips()
        {
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            toolTip.SetToolTip(button_LoadData, "Load only data from \".rcdb\" file,"+
                "without change rendering pipeline ");
        }

        // 从记录和引擎刷新Panel
        private void RefreshPanel_FromRecord()
        {
            // Restore needs a directory, a recorded effect, a recorded node and a tree; if any is
            // missing, nothing happens.
            if (m_strRCDBDirRecord.Length <= 0)
            {
                return;
            }
            if (m_strEffectNameRecord.Length <= 0)
            {
                return;
            }
            if (m_attrbuteRecord == null)
            {
                return;
            }
            if (m_propertyView == null)
            {
                return;
            }
            string strEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            // This is an ordinal, case-sensitive match, unlike the case-insensitive match in
            // RefreshPanel_FromEngine. When the effects differ, the recorded values are not pushed
            // and the engine refresh below attaches the operator's node instead.
            if (m_strEffectNameRecord == strEffectName)
            {
                ReSetupPropertyFromNode(m_attrbuteRecord);
            }
            RefreshPanel_FromEngine();
        }

        /// <summary>
        /// If the tree already shows the engine's current effect, each leaf is re-read from the
        /// engine in place and the grid is repainted. Otherwise the operator's node for the current
        /// effect is attached and recorded, and the combo box follows. An empty current effect name
        /// leaves the panel untouched.
        /// </summary>
        private void RefreshPanel_FromEngine()
        {
            if (m_propertyView == null)
            {
                return;
            }
            if (m_propertyBag == null)
            {
                return;
            }
            string strEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            if (strEffectName.Length == 0)
            {
                return;
            }
            KBaseAttributeNode node = m_propertyView.AttributeNode;
            if (node != null && m_strEffectNameRecord.Equals(strEffectName, StringComparison.CurrentCultureIgnoreCase))
            {
                ReSetupPropertyFromEngine(node);
                m_propertyView.PropertyRefresh();
            }
            else
            {
                KBaseAttributeNode attrNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
                if (attrNode != null)
                {
                    m_propertyView.AttachCustomAttributte(attrNode);
                    m_propertyBag.AttachPropertyEvent();

                    m_strEffectNameRecord = strEffectName;

                    m_attrbuteRecord = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
                }
                SetupRCEffectComboBoxFromEffectName(strEffectName);
            }
        }

        /// <summary>
        /// Public entry point that other code can use to re-read the panel's values from the
        /// engine.
        /// </summary>
        public void RefreshParam()
        {
            RefreshPanel_FromEngine();
        }

        // 恢复游戏用的RC属性参数
        public void ResetRCOption()
        {
            try
            {
                EditorLayer.MainFrm.sceneform.Scene.ResetRC();
            }
            catch (Exception ex)
            {
                MessageBox.Show("GARLATIXAttributePanel.ResetRCOption " + ex.Message);
            }
        }

        #region// IView接口函数
        /// <summary>
        /// Handles plot events from PlotDataManager. Events whose sender is this panel are ignored,
        /// so the ChangePlotValue calls made by the Save and Load buttons do not reload the file
        /// they just handled. Exceptions from any branch end in a message box.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == (object)this)
                return;

            try
            {
                ViewEventId id = e.EventId;
                switch (id)
                {
                    case ViewEventId.SceneViewAdded:
                        // A scene view being added clears the operator before the panel re-reads
                        // the engine.
                        GARLATIXAttributeOperator.Instance.Reset();
                        RefreshPanel_FromEngine();
                        m_nMapIDRecord = (int)e.Param1;
                        break;

                    case ViewEventId.ValueChanged:
                        ValueChangedParam param = e.Param2 as ValueChangedParam;
                        if (param != null && param.propertyType == EnumPropertyType.EPT_Plot_RCidx)
                        {
                            // A relative path is resolved against WorkingDir and then normalized.
                            // For example, "rc\a.rcidx" becomes the full path of
                            // WorkingDir\rc\a.rcidx. An empty path is ignored.
                            string strNewPath = (string)param.newValue;
                            if (strNewPath.Length == 0)
                                break;

                            if (!Path.IsPathRooted(strNewPath))
                                strNewPath = EditorLayer.WorkingDir + "\\" + strNewPath;
                            strNewPath = Path.GetFullPath(strNewPath);

                            string ext = Path.GetExtension(strNewPath);
                            // Only the .rcidx and .rcdb extensions are acted on, compared without
                            // regard to case; any other file type is ignored.
                            if (ext.Equals(".rcidx", StringComparison.CurrentCultureIgnoreCase))
                            {
                                LoadRcIndexFile(strNewPath);
                            }
                            if (ext.Equals(".rcdb", StringComparison.CurrentCultureIgnoreCase))
                            {
                                LoadRcDBFile(strNewPath);
                            }
                        }
                        break;

                    case ViewEventId.SceneViewRemoved:
                        GARLATIXAttributeOperator.Instance.Reset();
                        break;

                    case ViewEventId.ChangeTimeShaft:
                        // Param2 carries the editor state. In play and record states no refresh
                        // happens; in every other state, refreshes are limited to one per
                        // EditorConfig UpdateInterval milliseconds.
                        EnumMovieEditorState nState = (EnumMovieEditorState)e.Param2;
                        switch (nState)
                        {
                            case EnumMovieEditorState.MES_PLAY:
                            case EnumMovieEditorState.MES_REC:
                                break;
                            default:
                                // Elapsed ticks are converted to milliseconds. With an interval of
                                // 100, an event 150 ms after the last refresh refreshes and resets
                                // m_nLastTick, while one at 80 ms is skipped.
                                if ((DateTime.Now.Ticks - m_nLastTick) / TimeSpan.TicksPerMillisecond > EditorConfig.Instance.UpdateInterval)
                                {
                                    RefreshPanel_FromEngine();
                                    m_nLastTick = DateTime.Now.Ticks;
                                }
                                break;
                        }
                        break;
                    case ViewEventId.ActionRemoved:
                        OnActionRemoved(e);
                        break;
                    case ViewEventId.ActionSelected:
                        OnActionSelected(e);
                        break;
                    case ViewEventId.ActionAdded:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("GARLATIXAttributePanel::UpdateView : " + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// When no directory is recorded, the folder of the current scene file is used. When there
        /// is no scene file the record stays empty, which keeps the load buttons inactive.
        /// </summary>
        private void SetupCurrentRcDataStoreDir()
        {
            // 在加载地图时已经给 m_strRCDBDirRecord 赋值了，不需要再进行下述的赋值操作
            if (m_strRCDBDirRecord.Length == 0)
            {
                string strProjRCDir = GetCurrentScenePath();
                if (!strProjRCDir.Equals(string.Empty))
                {
                    strProjRCDir = Path.GetDirectoryName(strProjRCDir);
                }
                m_strRCDBDirRecord = strProjRCDir;
            }
        }

        /// <summary>
        /// Fills the combo box with the operator's effect names in list order.
        /// GetComboBoxEffectIndex later searches exactly these items.
        /// </summary>
        private void SetupRCEffectComboBox()
        {
            comboBoxRCEffect.Items.Clear();

            List<string> listEffectName = GARLATIXAttributeOperator.Instance.GetRCEffectNames();
            for (int i = 0; i < listEffectName.Count; ++i)
            {
                string strEffectName = listEffectName[i];
                comboBoxRCEffect.Items.Add(strEffectName);

            }
        }

        /// <summary>
        /// An effect name not in the list leaves the selection as it was. Otherwise the selection
        /// is changed with m_bComboBoxEvent cleared, so the change handler does not reload the
        /// effect.
        /// </summary>
        private void SetupRCEffectComboBoxFromEffectName(string strEffectName)
        {
            int nIndex = GetComboBoxEffectIndex(strEffectName);
            if (nIndex >= 0)
            {
                m_bComboBoxEvent = false;
                comboBoxRCEffect.SelectedIndex = nIndex;
                m_bComboBoxEvent = true;
            }
        }

        /// <summary>
        /// Walks the tree depth first and writes each leaf's own data through the property bag;
        /// interior nodes carry no values. For a root with leaf A and group B holding leaves B1 and
        /// B2, SetRCAttribute runs for A, B1 and B2.
        /// </summary>
        private void ReSetupPropertyFromNode(KBaseAttributeNode attrNode)
        {
            if (m_propertyBag == null)
            {
                return;
            }
            if (attrNode.ChildList.Count == 0)
            {
                m_propertyBag.SetRCAttribute(attrNode, attrNode.Data.Data);
                return;
            }
            foreach (KBaseAttributeNode childNode in attrNode.ChildList)
            {
                ReSetupPropertyFromNode(childNode);
            }
        }

        /// <summary>
        /// Same leaf-only walk as ReSetupPropertyFromNode, but each leaf asks the operator to
        /// update it from the engine.
        /// </summary>
        private void ReSetupPropertyFromEngine(KBaseAttributeNode attrNode)
        {
            if (attrNode.ChildList.Count == 0)
            {
                GARLATIXAttributeOperator.Instance.UpdateRCAttribute(attrNode);
                return;
            }
            foreach (KBaseAttributeNode childNode in attrNode.ChildList)
            {
                ReSetupPropertyFromEngine(childNode);
            }
        }

        /// <summary>
        /// Linear, case-insensitive search over the combo box items. Returns -1 when no item
        /// matches, and every caller treats -1 as "effect unknown".
        /// </summary>
        private int GetComboBoxEffectIndex(string strEffectName)
        {
            int nCount = comboBoxRCEffect.Items.Count;
            for (int i = 0; i < nCount; ++i)
            {
                if (comboBoxRCEffect.Items[i].ToString().Equals(strEffectName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        #region// Panle控件回调函数
        /// <summary>
        /// Saves the operator's current RC data to a user-chosen .rcdb file. The saved directory
        /// becomes the panel's directory record, auto-save is switched off, and the plot's RC path
        /// is updated relative to WorkingDir.
        /// </summary>
        private void ButtonSaveRCFile_Click(object sender, EventArgs e)
        {
            string strSaveFilePath = string.Empty;
            using (SaveFileDialog saveFileDlg = new SaveFileDialog())
            {
                saveFileDlg.Filter = "rc file (*.rcdb)|*.rcdb";
                if (saveFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                strSaveFilePath = saveFileDlg.FileName;
            }

            string strSelectedPath = strSaveFilePath;
            string strDir = Path.GetDirectoryName(strSelectedPath);
            string strFileTitle = Path.GetFileNameWithoutExtension(strSelectedPath);

            // The extension is forced to .rcdb, so choosing "a.txt" in a folder saves "a.rcdb" in
            // that folder. Because of that, the overwrite check is made on the rebuilt name.
            string strDestPath = strDir + "\\" + strFileTitle + ".rcdb";
            if (File.Exists(strDestPath))
            {
                if (System.Windows.Forms.MessageBox.Show(strFileTitle + ".rcdb is already exist\n"+
                    " Do you want to cover it?", "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            // 当保存时，重设星视路径
            m_strRCDBDirRecord = strDir;

            GARLATIXAttributeOperator.Instance.SaveRcdbFile(strDestPath);
            GARLATIXAttributeOperator.m_bIsNeedAutoSave = false;

            // 强制更新大纲窗口内的星视路径
            string strRelativePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strDestPath);
            // Passing this as sender makes this panel's own UpdateView skip the event, so the file
            // just saved is not loaded again.
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_RCidx, strRelativePath, false);
            ToastNotification.Show(this,"已保存RC参数路径到大纲视图", eToastPosition.BottomCenter);
        }

        /// <summary>
        /// Loads an .rcdb or .rcidx chosen by the user and stores its path, relative to WorkingDir,
        /// in the plot. The path is stored whatever the extension or outcome of the load; a missing
        /// directory record disables the button.
        /// </summary>
        private void ButtonLoadRCFile_Click(object sender, EventArgs e)
        {
            if (m_strRCDBDirRecord.Length == 0)
            {
                return;
            }
            string strLoadFilePath = string.Empty;
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.Filter = "rcdb file (*.rcdb)|*.rcdb|rcidx file (*.rcidx)|*.rcidx";
                if (openFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                strLoadFilePath = openFileDlg.FileName;
            }
            string ext = Path.GetExtension(strLoadFilePath);
            if (ext.Equals(".rcidx", StringComparison.CurrentCultureIgnoreCase))
            {
                LoadRcIndexFile(strLoadFilePath);

            }
            if (ext.Equals(".rcdb", StringComparison.CurrentCultureIgnoreCase))
            {
                LoadRcDBFile(strLoadFilePath);
            }
            string strRelativePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strLoadFilePath);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_RCidx, strRelativePath, false);
            ToastNotification.Show(this,"已保存RC参数路径到大纲视图", eToastPosition.BottomCenter);
        }

        /// <summary>
        /// Handles a user pick of an effect. Auto-save is held off while the operator switches
        /// effect, loads the effect's properties from an rcdb beside the map and resets RC, and is
        /// turned back on afterwards.
        /// </summary>
        private void ComboBoxRCEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bComboBoxEvent)
            {
                return;
            }
            GARLATIXAttributeOperator.m_bIsNeedAutoSave = false;

            string strEffectName = comboBoxRCEffect.SelectedItem.ToString();
            GARLATIXAttributeOperator.Instance.SetCurrentEffect(strEffectName);
            KBaseAttributeNode attrNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            if (attrNode != null)
            {
                m_propertyView.AttachCustomAttributte(attrNode);
                m_propertyBag.AttachPropertyEvent();

                m_strEffectNameRecord = strEffectName;

                m_attrbuteRecord = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            }

            string strRcdbEnvDir = "";
            // With render level 250 the rcdb is looked up in a "bd" subfolder; otherwise the
            // middle path segment is empty. With map "maps\a\a.map" and effect "Night", this gives
            // "maps\a\bd\Night.rcdb" or "maps\a\\Night.rcdb".
            if (EditorConfig.Instance.CurrentRenderLevel == 250)
            {
                strRcdbEnvDir = "bd";
            }


            string strRCDBDir = string.Format("{0}\\{1}\\{2}.rcdb",
                    Path.GetDirectoryName(PlotDataManager.Instance.PlotData.MapPath),
                    strRcdbEnvDir,
                    strEffectName);

            GARLATIXAttributeOperator.Instance.LoadEffectProperty(strRCDBDir);

            ResetRCOption();
            GARLATIXAttributeOperator.m_bIsNeedAutoSave = true;
        }
        #endregion

        #region//私有函数
        // 当前打开工程的地址
        private string GetCurrentScenePath()
        {
            // Returns the scene list's file path, or string.Empty when that path is empty. Failure
            // to reach the scene list is reported in a message box.
            SceneList aSceneList = null;
            try
            {
                aSceneList = EditorLayer.MainFrm.sceneList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GARLATIXAttributePanel.GetCurrentScenePath " + ex.Message);
            }
            if (aSceneList.FilePath.Length <= 0)
            {
                return string.Empty;
            }
            return aSceneList.FilePath;
        }

        // 得到当前工程的名字
        private string GetCurrentSceneName()
        {
            // Returns the MapName of the main form's scene list.
            SceneList aSceneList = null;
            try
            {
                aSceneList = EditorLayer.MainFrm.sceneList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("GARLATIXAttributePanel.GetCurrentScenePath " + ex.Message);
            }
            return aSceneList.MapName;
        }

        /// <summary>
        /// Strips WorkingDir and the separator after it; only lengths are compared, so the caller
        /// must pass a path under WorkingDir. With WorkingDir "w" and "w\x\y.rcdb", the result is
        /// "x\y.rcdb".
        /// </summary>
        private string GetClientRelativePath(string strAbsolutePath)
        {
            if (EditorLayer.WorkingDir.Length > strAbsolutePath.Length)
            {
                return string.Empty;
            }
            return strAbsolutePath.Substring(EditorLayer.WorkingDir.Length + 1);
        }

        #region// 各种格式文件的装载函数

        /// <summary>
        /// Loads an rcidx through the operator and shows its current effect. The load stops, with a
        /// message, when parsing fails or when the effect is not one of the combo box's names. In
        /// both cases neither the panel nor the directory record changes.
        /// </summary>
        private void LoadRcIndexFile(string strRcIdxFilePath)
        {
            if (!GARLATIXAttributeOperator.Instance.LoadMapRcIdx(strRcIdxFilePath))
            {
                MessageBox.Show("GARLATIXAttributePanel.LoadRcIndexFile rcidx文件解析失败");
                return;
            }
            string strCurrentEffect = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            if (GetComboBoxEffectIndex(strCurrentEffect) < 0)
            {
                MessageBox.Show("GARLATIXAttributePanel.LoadRcIndexFile\n" +
                    strCurrentEffect + "\nrcdata没有对应的Effect");
                return;
            }
            KBaseAttributeNode attrNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            if (attrNode != null)
            {
                m_propertyView.AttachCustomAttributte(attrNode);
                m_propertyBag.AttachPropertyEvent();

                m_strEffectNameRecord = strCurrentEffect;

                m_attrbuteRecord = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            }
            // The directory record is updated only after both checks pass.
            m_strRCDBDirRecord = Path.GetDirectoryName(strRcIdxFilePath);

            SetupRCEffectComboBoxFromEffectName(strCurrentEffect);
            ResetRCOption();
        }

        /// <summary>
        /// Records the file's directory before refreshing, because RefreshPanel_FromRcdbFile
        /// requires a non-empty record.
        /// </summary>
        private void LoadRcDBFile(string strRcdbFilePath)
        {
            m_strRCDBDirRecord = Path.GetDirectoryName(strRcdbFilePath);
            RefreshPanel_FromRcdbFile(strRcdbFilePath);
        }
        #endregion

        #endregion

        #region// Action联动

        /// <summary>
        /// Param1 holds either one KAction or a list of actions, of which only the first counts.
        /// The label is cleared only when that action is an RC action type and is the one currently
        /// linked.
        /// </summary>
        private void OnActionRemoved(PlotEventArg e)
        {
            KAction act = e.Param1 as KAction;

            if (e.Param1 != null && e.Param1.GetType().IsGenericType && e.Param1 is IEnumerable)
            {
                List<KAction> actionList = (List<KAction>)e.Param1;
                if (actionList.Count == 0)
                    return;

                act = actionList[0];
            }

            if (act == null)
                return;

            // 不属于RC的ActionType
            if (!GARLATIXAttributeOperator.Instance.IsRCActionType(act.Type))
                return;
            // 不是当前关联的Action
            if (m_nAttachActionID != act.ID)
                return;


            m_nAttachActionID = uint.MaxValue;
            labelActionMenu.Text = "Action: Empty";
        }
        /// <summary>
        /// Links the first selected RC action to the panel and names it on the label. With
        /// selection lock on, the tree is narrowed to that action's properties. Non-RC actions and
        /// empty selections keep the existing link.
        /// </summary>
        private void OnActionSelected(PlotEventArg e)
        {
            KAction action = null;
            if (e == null || e.Param1 == null)
                return;

            if (e.Param1.GetType().IsGenericType && e.Param1 is IEnumerable)
            {
                List<KAction> actionList = e.Param1 as List<KAction>;
                if (actionList == null)
                    return;
                if (actionList.Count == 0)
                    return;
                action = actionList[0];
            }
            else if (e.Param1 is KAction)
            {
                action = e.Param1 as KAction;
            }

            if (action == null)
                return;

            // 不属于RC的ActionType
            if (!GARLATIXAttributeOperator.Instance.IsRCActionType(action.Type))
                return;

            m_nAttachActionID = action.ID;

            UpdateAttachActionID(action);
            if (m_bSelectionLock)
            {
                UpdatePropertyTreeViewFromAction(action);
            }
        }

        /// <summary>
        /// Shows the action's EPT_TEXT value on the label, or "Action: Empty" when that text is
        /// empty.
        /// </summary>
        private void UpdateAttachActionID(KAction action)
        {
            labelActionMenu.Text = "Action: Empty";

            string strActionName = action[EnumPropertyType.EPT_TEXT] as string;
            if (strActionName.Length == 0)
            {
                return;
            }
            labelActionMenu.Text = strActionName;
        }


        /// <summary>
        /// With lock off, the full node of the current effect is shown again. With lock on, names
        /// are gathered from the action: one property name for an EAT_RCEffect action, plus the
        /// parameter names of the first timeline for RC group types. The operator returns a node
        /// holding only those properties, which is then attached and fully expanded.
        /// </summary>
        private void UpdatePropertyTreeViewFromAction(KAction action)
        {
            if (m_propertyView == null)
            {
                return;
            }
            if (!m_bSelectionLock)
            {
                KBaseAttributeNode attrNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
                if (attrNode != null)
                {
                    m_propertyView.AttachCustomAttributte(attrNode);
                    m_propertyBag.AttachPropertyEvent();
                }
                return;
            }

            List<string> strRcCandidateNameList = new List<string>();
            if (action.Type == EnumActionType.EAT_RCEffect)
            {
                string strPropertyName = (string)action[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName];
                strRcCandidateNameList.Add(strPropertyName);
            }
            if (GARLATIXAttributeOperator.Instance.IsRCGroupActionType(action.Type))
            {
                // Only the first timeline returned by GetTimeLines(true) is read for group
                // parameter names.
                KTimeLineRCEffectGroup timelineGroup = action.GetTimeLines(true).ElementAt(0).Value as KTimeLineRCEffectGroup;
                strRcCandidateNameList.AddRange(timelineGroup.GetParameterNameList());
            }
            KBaseAttributeNode attrRCNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNodeByPropertyName(strRcCandidateNameList);
            if (attrRCNode != null)
            {
                m_propertyView.AttachCustomAttributte(attrRCNode);
                m_propertyBag.AttachPropertyEvent();
                m_propertyView.ExpandAllItem();
            }
        }
        #endregion

        #region//Qurat
        /// <summary>
        /// Resets the dialog's flag before each showing; Accepted() then reports whether this
        /// showing ended with a choice. The same dialog instance is reused on every click.
        /// </summary>
        private void ButtonRCIndex_Click(object sender, EventArgs e)
        {
            ms_rcidxSelectPanel.ResetFlag();
            // 弹窗
            ms_rcidxSelectPanel.ShowDialog();
            if (ms_rcidxSelectPanel.Accepted())
            {
                // 得到RC索引文件全路径
                string strRcidxPath = ms_rcidxSelectPanel.SelectedRcidxPath;
                LoadRcidxAndEnvironment(strRcidxPath);
            }
        }
        #endregion

        #region// Label右键菜单
        // 弹出右键菜单
        private void OnLabelActionMenu_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is rebuilt on every right press, so the SelectionLock check mark always
            // matches m_bSelectionLock.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ContextMenu contextMenu = new ContextMenu();

                MenuItem menuSelectionLock = new MenuItem("SelectionLock", new EventHandler(MenuItemSelectionLock_Clicked));
                menuSelectionLock.Checked = m_bSelectionLock;
                contextMenu.MenuItems.Add(menuSelectionLock);

                MenuItem menuItemLoadAnotherTimelie = new MenuItem("Load Rcdb(Timeline)", 
                    new EventHandler(MenuItemLoadRCDB_By_Timeline_Clicked));
                contextMenu.MenuItems.Add(menuItemLoadAnotherTimelie);

                labelActionMenu.ContextMenu = contextMenu;
            }
        }

        /// <summary>
        /// Toggles selection lock only while an action is linked, then redraws the tree from that
        /// action. Turning the lock off therefore brings back the full node.
        /// </summary>
        private void MenuItemSelectionLock_Clicked(object sender, EventArgs e)
        {
            if (m_nAttachActionID == uint.MaxValue)
            {
                return;
            }
            m_bSelectionLock = !m_bSelectionLock;
            KAction action = PlotDataManager.Instance.GetAction(m_nAttachActionID);
            if (action == null)
            {
                return;
            }
            UpdatePropertyTreeViewFromAction(action);
        }

        // 菜单项菜单
        private void MenuItemLoadRCDB_By_Timeline_Clicked(object sender, EventArgs e)
        {
            if (m_nAttachActionID == uint.MaxValue)
            {
                return;
            }
            KAction act = PlotDataManager.Instance.GetAction(m_nAttachActionID);
            if (act == null)
            {
                return;
            }

            string strTimelineJsonPath = string.Empty;
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.InitialDirectory = EditorLayer.SourcesDir;
                openFileDlg.Multiselect = false;
                openFileDlg.Filter = "rcdb Files(*.rcdb)|*.rcdb";
                if (openFileDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                strTimelineJsonPath = openFileDlg.FileName;
            }

            // The file is read with the system default encoding and parsed as a JSON object.
            JObject jObject = JObject.Parse(System.IO.File.ReadAllText(strTimelineJsonPath, System.Text.Encoding.Default));
            if (jObject == null)
            {
                MessageBox.Show("Json parse error");
                return;
            }
            string strDstEffect = jObject.GetValue("RCEffectName").ToString();
            string strCurEffect = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            if (string.Compare(strDstEffect, strCurEffect, true) != 0)
            {
                MessageBox.Show("RCEffect name not match");
                return;
            }
            List<string> strRcCandidateNameList = new List<string>();

            if (act.Type == EnumActionType.EAT_RCEffect)
            {
                var strPropertyName = (string)act[EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName];
                strRcCandidateNameList.Add(strPropertyName);
            }
            if (GARLATIXAttributeOperator.Instance.IsRCGroupActionType(act.Type))
            {
                KTimeLineRCEffectGroup timelineGroup = act.GetTimeLines(true).ElementAt(0).Value as KTimeLineRCEffectGroup;
                strRcCandidateNameList.AddRange(timelineGroup.GetParameterNameList());
            }

            // Keys starting with "PropertyName" hold property names, and their values sit under
            // the same key with "PropertyName" replaced by "Property". For example,
            // "PropertyName3" pairs with "Property3". Names outside the action's candidate list
            // are skipped.
            foreach (var pair in jObject)
            {
                var strKey = pair.Key;
                if (strKey.StartsWith("PropertyName"))
                {
                    var strPropertyName = pair.Value.ToString();
                    if (strRcCandidateNameList.Contains(strPropertyName))
                    {
                        string strValueKey   = strKey.Replace("PropertyName", "Property");
                        string strValueValue = jObject.GetValue(strValueKey).ToString();
                        GARLATIXAttributeOperator.Instance.SetEffectPropertyStringValueByName(strPropertyName, strValueValue);
                    }
                }
            }

            // Re-reads the engine so the tree shows the values just applied.
            RefreshPanel_FromEngine();
        }
        #endregion

        /// <summary>
        /// Writes the values currently in the tree back through the property bag, leaf by leaf.
        /// </summary>
        private void ButtonRefresh_Clicked(object sender, EventArgs e)
        {
            if (m_propertyView == null)
            {
                return;
            }
            KBaseAttributeNode attrNode = m_propertyView.AttributeNode;
            if (attrNode == null)
            {
                return;
            }
            ReSetupPropertyFromNode(attrNode);
        }

        /// <summary>
        /// Restores the recorded node's values, then re-reads from the engine.
        /// </summary>
        private void buttonRestore_Click(object sender, EventArgs e)
        {
            RefreshPanel_FromRecord();
        }

        /// <summary>
        /// Cancels a tooltip whose property has an empty description. Any failure in the cast chain
        /// is swallowed, which leaves the tooltip showing.
        /// </summary>
        private void PropertyGridSuperTooltipEvent_BeforeDisplay(object sender, SuperTooltipEventArgs e)
        {
            try
            {
                var item = e.Source as PropertyNode;
                var p = item.PropertyDescriptor as CustomPropertyDescriptor;
                var c = p.Property;
                if (c.Description.Length == 0)
                {
                    e.Cancel = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Like Load, but only .rcdb is accepted and the operator's data-only load is used. The
        /// plot path is not updated.
        /// </summary>
        private void button_LoadData_Click(object sender, EventArgs e)
        {
            if (m_strRCDBDirRecord.Length == 0)
            {
                return;
            }
            string strLoadFilePath = string.Empty;
            using (OpenFileDialog openFileDlg = new OpenFileDialog())
            {
                openFileDlg.Filter = "rcdb file (*.rcdb)|*.rcdb";
                if (openFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                strLoadFilePath = openFileDlg.FileName;
            }
            string ext = Path.GetExtension(strLoadFilePath);
            if (ext.Equals(".rcdb", StringComparison.CurrentCultureIgnoreCase))
            {
                LoadRcDBFileData(strLoadFilePath);
            }
        }

        private void LoadRcDBFileData(string strRcdbFile)
        {
	        // The directory is recorded first because RefreshPanelByData_FromRcdbFile returns on
	        // an empty record.
	        string strRcdbDir = Path.GetDirectoryName(strRcdbFile);
	        m_strRCDBDirRecord = strRcdbDir;
            RefreshPanelByData_FromRcdbFile(strRcdbFile);
        }

        /// <summary>
        /// 刷新Panel通过RC数据
        /// </summary>
        /// <param name="strRcdbFile"></param>
        private void RefreshPanelByData_FromRcdbFile(string strRcdbFile)
        {
            // Follows the same steps as RefreshPanel_FromRcdbFile, except that the operator loads
            // with LoadRcdbFileData.
            if (m_strRCDBDirRecord.Length <= 0)
            {
                return;
            }
            GARLATIXAttributeOperator.Instance.LoadRcdbFileData(strRcdbFile);
            string strEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
            KBaseAttributeNode attrNode = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            if (attrNode != null)
            {
                m_propertyView.AttachCustomAttributte(attrNode);
                m_propertyBag.AttachPropertyEvent();

                m_strEffectNameRecord = strEffectName;

                m_attrbuteRecord = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            }
            SetupRCEffectComboBoxFromEffectName(strEffectName);
            ResetRCOption();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates the controls, anchors the buttons bottom-right, and wires
        /// each button's Click handler and the combo box's SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoad = new System.Windows.Forms.Button();
            this.comboBoxRCEffect = new System.Windows.Forms.ComboBox();
            this.propertyPanel = new System.Windows.Forms.Panel();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.buttonRCIndex = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonRestore = new System.Windows.Forms.Button();
            this.labelActionMenu = new System.Windows.Forms.Label();
            this.button_LoadData = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(174, 572);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(58, 19);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.ButtonLoadRCFile_Click);
            // 
            // comboBoxRCEffect
            // 
            this.comboBoxRCEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxRCEffect.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.comboBoxRCEffect.FormattingEnabled = true;
            this.comboBoxRCEffect.Location = new System.Drawing.Point(4, 3);
            this.comboBoxRCEffect.Name = "comboBoxRCEffect";
            this.comboBoxRCEffect.Size = new System.Drawing.Size(289, 20);
            this.comboBoxRCEffect.TabIndex = 1;
            this.comboBoxRCEffect.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRCEffect_SelectedIndexChanged);
            // 
            // propertyPanel
            // 
            this.propertyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyPanel.AutoScroll = true;
            this.propertyPanel.AutoSize = true;
            this.propertyPanel.Location = new System.Drawing.Point(4, 28);
            this.propertyPanel.Name = "propertyPanel";
            this.propertyPanel.Size = new System.Drawing.Size(289, 512);
            this.propertyPanel.TabIndex = 3;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Location = new System.Drawing.Point(237, 572);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(56, 19);
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "SaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.ButtonSaveRCFile_Click);
            // 
            // buttonRCIndex
            // 
            this.buttonRCIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRCIndex.Location = new System.Drawing.Point(113, 546);
            this.buttonRCIndex.Name = "buttonRCIndex";
            this.buttonRCIndex.Size = new System.Drawing.Size(55, 19);
            this.buttonRCIndex.TabIndex = 5;
            this.buttonRCIndex.Text = "RcIndex";
            this.buttonRCIndex.UseVisualStyleBackColor = true;
            this.buttonRCIndex.Click += new System.EventHandler(this.ButtonRCIndex_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.Location = new System.Drawing.Point(237, 546);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(56, 19);
            this.buttonRefresh.TabIndex = 0;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Clicked);
            // 
            // buttonRestore
            // 
            this.buttonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRestore.Location = new System.Drawing.Point(174, 546);
            this.buttonRestore.Name = "buttonRestore";
            this.buttonRestore.Size = new System.Drawing.Size(58, 19);
            this.buttonRestore.TabIndex = 7;
            this.buttonRestore.Text = "Restore";
            this.buttonRestore.UseVisualStyleBackColor = true;
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
            // 
            // labelActionMenu
            // 
            this.labelActionMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelActionMenu.AutoSize = true;
            this.labelActionMenu.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.labelActionMenu.Location = new System.Drawing.Point(6, 549);
            this.labelActionMenu.Name = "labelActionMenu";
            this.labelActionMenu.Size = new System.Drawing.Size(71, 12);
            this.labelActionMenu.TabIndex = 8;
            this.labelActionMenu.Text = "Action Menu";
            // 
            // button_LoadData
            // 
            this.button_LoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_LoadData.Location = new System.Drawing.Point(104, 571);
            this.button_LoadData.Name = "button_LoadData";
            this.button_LoadData.Size = new System.Drawing.Size(64, 19);
            this.button_LoadData.TabIndex = 9;
            this.button_LoadData.Text = "LoadData";
            this.button_LoadData.UseVisualStyleBackColor = true;
            this.button_LoadData.Click += new System.EventHandler(this.button_LoadData_Click);
            // 
            // GARLATIXAttributePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.button_LoadData);
            this.Controls.Add(this.labelActionMenu);
            this.Controls.Add(this.buttonRestore);
            this.Controls.Add(this.buttonRCIndex);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.propertyPanel);
            this.Controls.Add(this.comboBoxRCEffect);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.btnLoad);
            this.Name = "GARLATIXAttributePanel";
            this.Size = new System.Drawing.Size(296, 594);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
