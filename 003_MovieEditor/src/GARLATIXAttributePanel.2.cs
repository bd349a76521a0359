/*
 * Shows the attribute tree of the current RC effect in a property grid and keeps it in step with
 * the GARLATIXAttributeOperator singleton. The combo box lists effect names built from the
 * operator's effect paths. Picking one loads that effect's RC file from the recorded directory and
 * rebuilds the grid from the engine. The panel registers with PlotDataManager as a view, so scene
 * add/remove and timeline events reach UpdateView, which either refreshes from the engine or
 * replays the recorded attribute tree. State shared across the methods is the recorded directory,
 * effect name, attribute node and map ID, plus a flag that mutes the combo box handler while code
 * sets the selection.
 */
namespace MovieEditor
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections.Generic;

    using MovieEditor.DataLayer;
    using System.Drawing;
    using System.Drawing.Design;

    using System.Resources;
    using Microsoft.Win32;
    using ResourcePack;

    public class GARLATIXAttributePanel : UserControl, IView
    {
        private CustomPropertyView m_propertyView = null;
        private GARLATIXAttributePropertyBag m_propertyBag= null;
        /// <summary>
        /// Last attribute tree attached to the grid by RefreshPanel_FromEngine. It is reused to
        /// skip re-attaching when the same effect comes back, and it is replayed by
        /// RefreshPanel_FromRecord.
        /// </summary>
        private KBaseAttributeNode m_attrbuteRecord = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ComboBox comboBoxRCEffect;
        private System.Windows.Forms.Panel propertyPanel;
        private System.Windows.Forms.Button btnSaveAs;

        /// <summary>
        /// Directory, ending in a backslash, that RC files are loaded from. It starts as the folder
        /// of the current scene file and is replaced whenever Load or SaveAs picks another folder.
        /// </summary>
        private string m_strRCDBDirRecord = string.Empty;
        private string m_strEffectNameRecord = string.Empty;
        /// <summary>
        /// Map ID from the last SceneViewAdded event. -1 means none seen yet, so the first added
        /// scene always refreshes from the engine.
        /// </summary>
        private int m_nMapIDRecord = -1;
        /// <summary>
        /// Cleared while RefreshPanel_FromEngine sets the combo selection, so the
        /// SelectedIndexChanged handler does not load the RC file again and re-enter the refresh.
        /// </summary>
        private bool m_bComboBoxEvent = true;

        public GARLATIXAttributePanel()
        {
            // Registering as an IView makes PlotDataManager deliver scene and timeline events to
            // UpdateView.
            PlotDataManager.Instance.AddView(this);

            // InitializeComponent must run first: the property view is added to propertyPanel, and
            // the effect list fills comboBoxRCEffect, both created there.
            InitializeComponent();
            InitCustomPropertyView();
            SetupCurrentRcDataStoreDir();
            SetupRCEffectComboBox();
        }

        private void InitCustomPropertyView()
        {
            m_propertyView = new CustomPropertyView();
            m_propertyView.Dock = DockStyle.Fill;
            m_propertyView.Show();
            propertyPanel.Controls.Add(m_propertyView);

            // The bag works on the view's CustomClass. AttachPropertyEvent is called again after
            // every AttachCustomAttributte in this class, so it follows whatever attributes are
            // currently attached.
            m_propertyBag = new GARLATIXAttributePropertyBag(m_propertyView.CustomClass);
            m_propertyBag.AttachPropertyEvent();
        }

        /// <summary>
        /// Loads the RC file of the effect selected in the combo box from the recorded directory,
        /// then rebuilds the grid through RefreshPanel_FromEngine. It does nothing when there is no
        /// selection.
        /// </summary>
        public void RefreshPanel_FromUI()
        {
            if (comboBoxRCEffect == null)
            {
                return;
            }

            if (comboBoxRCEffect.SelectedIndex < 0)
            {
                return;
            }

            string strEffectName = comboBoxRCEffect.SelectedItem.ToString();
            GARLATIXAttributeOperator.Instance.LoadRcFile(strEffectName, m_strRCDBDirRecord, string.Empty);

            RefreshPanel_FromEngine();
        }

        /// <summary>
        /// Replays the recorded tree when the same map is added again. It reloads the recorded
        /// effect, pushes each leaf's stored value through the bag, then re-attaches the same node
        /// to the grid. It returns early unless directory, effect name and node are all recorded.
        /// </summary>
        public void RefreshPanel_FromRecord()
        {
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

            GARLATIXAttributeOperator.Instance.LoadRcFile(m_strEffectNameRecord, m_strRCDBDirRecord, string.Empty);

            // Values go through the bag before the grid is cleared and rebuilt from the same node.
            ReSetupPropertyFromNode(m_attrbuteRecord);
            m_propertyView.CleanAttrubute();
            m_propertyView.AttachCustomAttributte(m_attrbuteRecord);

            m_propertyBag.AttachPropertyEvent();
        }

        /// <summary>
        /// Reads the engine's current effect name. If it matches the recorded one, only leaf values
        /// are pulled into the kept tree and the grid repaints, and the combo sync is skipped.
        /// Otherwise a fresh tree is fetched, attached and recorded, and the combo box is set to
        /// that effect.
        /// </summary>
        public void RefreshPanel_FromEngine()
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
            // An empty name means no effect is loaded, so the grid is left as it is.
            if (strEffectName.Length == 0)
            {
                return;
            }

            // 解决时间轴拖动之后无法正确显示RC页面的问题
            if (m_attrbuteRecord != null && m_strEffectNameRecord.CompareTo(strEffectName) == 0)
            {
                // Same effect: the node tree stays attached and only its values are refreshed from
                // the engine and redrawn.
                ReSetupPropertyFromEngine(m_attrbuteRecord);
                m_propertyView.CustomClass.UpdateAttributeValue();
                m_propertyView.PropertyRefresh();

                return;
            }

            // If the operator returns no node, the recorded tree and name stay unchanged, but the
            // combo box is still synced below.
            KBaseAttributeNode node = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            if (node != null)
            {
                m_propertyView.CleanAttrubute();
                m_propertyView.AttachCustomAttributte(node);
                m_propertyBag.AttachPropertyEvent();
                m_attrbuteRecord = node;
                m_strEffectNameRecord = strEffectName;
            }

            int nComboBoxEffectIndex = GetComboBoxEffectIndex(strEffectName);
            if (nComboBoxEffectIndex >= 0)
            {
                m_bComboBoxEvent = false;
                comboBoxRCEffect.SelectedIndex = nComboBoxEffectIndex;
                m_bComboBoxEvent = true;
            }
        }

        /// <summary>
        /// Ignores events this panel sent itself. Every SceneViewAdded and SceneViewRemoved resets
        /// the operator first. ChangeTimeShaft refreshes from the engine except while the editor
        /// state is MES_PLAY.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this)
            {
                return;
            }

            switch (e.EventId)
            {
                case ViewEventId.SceneViewAdded:
                    GARLATIXAttributeOperator.Instance.Reset();
                    // Example: with the record at -1 and Param1 5, the panel refreshes and records
                    // 5. A later add with 5 replays the record. An add with 7 refreshes and
                    // records 7.
                    if (m_nMapIDRecord < 0 || m_nMapIDRecord != (int)e.Param1)
                    {
                        RefreshPanel_FromEngine();
                        m_nMapIDRecord = (int)e.Param1;
                    }
                    else if (m_nMapIDRecord == (int)e.Param1)
                    {
                        RefreshPanel_FromRecord();
                    }
                    break;

                case ViewEventId.SceneViewRemoved:
                    GARLATIXAttributeOperator.Instance.Reset();
                    break;

                case ViewEventId.ChangeTimeShaft:
                    {
                        // Param2 carries the editor state for timeline events.
                        EnumMovieEditorState emes = (EnumMovieEditorState)e.Param2;

                        if (emes != EnumMovieEditorState.MES_PLAY)
                        {
                            RefreshPanel_FromEngine();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs only while the directory is empty. It keeps everything up to and including the last
        /// backslash, so "C:\work\scene\x.map" gives "C:\work\scene\". A path without a backslash
        /// gives an empty string.
        /// </summary>
        private void SetupCurrentRcDataStoreDir()
        {
            if (m_strRCDBDirRecord.Length == 0)
            {
                m_strRCDBDirRecord = GetCurrentScenePath();
                m_strRCDBDirRecord = m_strRCDBDirRecord.Substring(0, m_strRCDBDirRecord.LastIndexOf('\\') + 1);
            }
        }

        /// <summary>
        /// Each effect path is reduced to the text between its last backslash and its last dot,
        /// e.g. "a\b\glow.xyz" becomes "glow". Paths whose last dot comes before the last backslash
        /// are not listed.
        /// </summary>
        private void SetupRCEffectComboBox()
        {
            comboBoxRCEffect.Items.Clear();

            List<string> list = GARLATIXAttributeOperator.Instance.GetRCEffectPaths();
            for (int i = 0; i < list.Count; i++)
            {
                string str = list[i];
                int nIndex1 = str.LastIndexOf('\\');
                int nIndex2 = str.LastIndexOf('.');
                if (nIndex1 < nIndex2)
                {
                    str = str.Substring(nIndex1 + 1, nIndex2 - nIndex1 - 1);
                    this.comboBoxRCEffect.Items.Add(str);
                }
            }
        }

        // 记录属性面板上的所有值，用以在重新刷新角色之后将值回填
        private void ReSetupPropertyFromNode(KBaseAttributeNode attrNode)
        {
            if (m_propertyBag == null)
            {
                return;
            }

            // Only leaves carry values. Each leaf's stored Data.Data goes to the bag, and inner
            // nodes just recurse into their children.
            if (attrNode.ChildList.Count == 0)
            {
                m_propertyBag.SetRCAttribute(attrNode, attrNode.Data.Data);
                return;
            }

            foreach (KBaseAttributeNode child in attrNode.ChildList)
            {
                ReSetupPropertyFromNode(child);
            }
        }

        // 从场景中刷新属性面板上的所有属性 
        private void ReSetupPropertyFromEngine(KBaseAttributeNode attrNode)
        {
            // Same walk as ReSetupPropertyFromNode, but each leaf is updated in place by the
            // operator from the engine.
            if (attrNode.ChildList.Count == 0)
            {
                GARLATIXAttributeOperator.Instance.UpdateRCAttribute(attrNode);
                return;
            }

            foreach (KBaseAttributeNode child in attrNode.ChildList)
            {
                ReSetupPropertyFromEngine(child);
            }
        }

        /// <summary>
        /// Returns the first item whose text compares equal to the name under String.CompareTo's
        /// culture-sensitive rules, or -1 if there is none.
        /// </summary>
        private int GetComboBoxEffectIndex(string strEffectName)
        {
            int cnt = comboBoxRCEffect.Items.Count;
            for (int i = 0; i < cnt; i++)
            {
                string strText = comboBoxRCEffect.Items[i].ToString();
                if (strText.CompareTo(strEffectName) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        // 保存为RC_DB文件
        private void ButtonSaveRCFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "rc file (*.rcidx)|*.rcidx";

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string strFilePath = dialog.FileName;
            int nIndex1 = strFilePath.LastIndexOf('\\');
            int nIndex2 = strFilePath.LastIndexOf('.');
            // The chosen path must have an extension after its last backslash.
            // "C:\out\take1.rcidx" splits into directory "C:\out\" and name "take1". A name with
            // no dot gives an index of -1 and is rejected.
            if(nIndex1 >= nIndex2)
            {
                return;
            }

            string strDir = strFilePath.Substring(0, nIndex1 + 1);
            string strFileName = strFilePath.Substring(nIndex1 + 1, nIndex2 - nIndex1 - 1);

            // 检查RCDB是否存在
            if (comboBoxRCEffect.SelectedItem == null)
            {
                return;
            }
            string strEffectName = comboBoxRCEffect.SelectedItem.ToString();
            // The overwrite prompt checks the selected effect's .rcdb in the chosen folder, not
            // the .rcidx name the user typed.
            string strRCDBFilePath = strDir + strEffectName + ".rcdb";
            if (File.Exists(strRCDBFilePath))
            {
                string strTip = strEffectName + ".rcdb is alrealy exist\n Do you want to cover it?";
                DialogResult result = MessageBox.Show(strTip, "Warning", MessageBoxButtons.YesNo);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // The folder is recorded before saving, so later loads and replays read from it.
            m_strRCDBDirRecord = strDir;

            GARLATIXAttributeOperator.Instance.SaveRcFile(strDir, strFileName);
        }

        // 加载RC_DB文件
        private void ButtonLoadRCFile_Click(object sender, EventArgs e)
        {
            // Loading needs a recorded directory; it stays empty when the scene path gave none.
            if (m_strRCDBDirRecord.Length == 0)
            {
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "rc file (*.rcidx)|*.rcidx";

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string rcIdxFilePath = dialog.FileName;
            string strEffectName = string.Empty;

            // 获得rcDb中设置的effect
            strEffectName = GARLATIXAttributeOperator.Instance.GetRCEffectNameFromRCIdxFile(rcIdxFilePath);
            // An empty effect name means the .rcidx file could not be parsed.
            if (strEffectName.Length == 0)
            {
                string strTips = "GARLATIXAttributePanel.ButtonLoadRCFile_Click rcidx文件解析失败";
                MessageBox.Show(strTips);
                return;
            }

            // The effect named in the .rcidx must be one of the listed effects, or nothing is
            // loaded.
            int index = GetComboBoxEffectIndex(strEffectName);
            if (index < 0)
            {
                string strTips = "GARLATIXAttributePanel.ButtonLoadRCFile_Click\n" + strEffectName + "\nrcdata没有对应的Effect";
                MessageBox.Show(strTips);
                return;
            }

            // The directory is updated before the selection changes, so RefreshPanel_FromUI loads
            // from the new folder. Setting SelectedIndex to the value it already has raises no
            // SelectedIndexChanged, so that case calls the refresh directly.
            m_strRCDBDirRecord = rcIdxFilePath.Substring(0, rcIdxFilePath.LastIndexOf('\\') + 1);
            if(comboBoxRCEffect.SelectedIndex == index)
            {
                 RefreshPanel_FromUI();
            }
            else
            {
                comboBoxRCEffect.SelectedIndex = index;
            }
        }

        // 加载RC特效资源
        private void ComboBoxRCEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is false only while RefreshPanel_FromEngine sets the index itself.
            if (m_bComboBoxEvent == false)
            {
                return;
            }

            RefreshPanel_FromUI();
        }

        /// <summary>
        /// Returns the file path of the main frame's scene list, or an empty string when that path
        /// is empty.
        /// </summary>
        private string GetCurrentScenePath()
        {
            SceneList sceneList = null;
            try
            {
                sceneList = EditorLayer.MainFrm.sceneList;
            }
            catch(Exception e)
            {
                string strMsg = "GARLATIXAttributePanel.GetCurrentScenePath " + e.Message;
                MessageBox.Show(strMsg);
            }

            if (sceneList.FilePath.Length <= 0)
            {
                return string.Empty;
            }

            return sceneList.FilePath;
        }

        private string GetCurrentSceneName()
        {
            SceneList sceneList = null;
            try
            {
                sceneList = EditorLayer.MainFrm.sceneList;
            }
            catch(Exception e)
            {
                string strMsg = "GARLATIXAttributePanel.GetCurrentScenePath " + e.Message;
                MessageBox.Show(strMsg);
            }

            return sceneList.MapName;
        }

        /// <summary>
        /// Cuts WorkingDir plus one separator character off the front by length. With WorkingDir
        /// "C:\game", "C:\game\data\a.x" gives "data\a.x". It returns empty when the path is not
        /// longer than WorkingDir.
        /// </summary>
        private string GetClientRelativePath(string strAbsolutePath)
        {
            if (EditorLayer.WorkingDir.Length >= strAbsolutePath.Length)
            {
                return string.Empty;
            }

            string strRelativePath = strAbsolutePath.Substring(EditorLayer.WorkingDir.Length + 1);
            return strRelativePath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load to ButtonLoadRCFile_Click, SaveAs to ButtonSaveRCFile_Click and the combo box
        /// to ComboBoxRCEffect_SelectedIndexChanged. The two buttons are anchored bottom-right
        /// below the stretching property panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoad = new System.Windows.Forms.Button();
            this.comboBoxRCEffect = new System.Windows.Forms.ComboBox();
            this.propertyPanel = new System.Windows.Forms.Panel();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(242, 599);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(51, 19);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.ButtonLoadRCFile_Click);
            // 
            // comboBoxRCEffect
            // 
            this.comboBoxRCEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxRCEffect.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.comboBoxRCEffect.FormattingEnabled = true;
            this.comboBoxRCEffect.Location = new System.Drawing.Point(4, 3);
            this.comboBoxRCEffect.Name = "comboBoxRCEffect";
            this.comboBoxRCEffect.Size = new System.Drawing.Size(345, 20);
            this.comboBoxRCEffect.TabIndex = 1;
            this.comboBoxRCEffect.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRCEffect_SelectedIndexChanged);
            // 
            // propertyPanel
            // 
            this.propertyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyPanel.AutoScroll = true;
            this.propertyPanel.AutoSize = true;
            this.propertyPanel.Location = new System.Drawing.Point(4, 28);
            this.propertyPanel.Name = "propertyPanel";
            this.propertyPanel.Size = new System.Drawing.Size(345, 567);
            this.propertyPanel.TabIndex = 3;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAs.Location = new System.Drawing.Point(295, 599);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(51, 19);
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "SaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.ButtonSaveRCFile_Click);
            // 
            // GARLATIXAttributePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.propertyPanel);
            this.Controls.Add(this.comboBoxRCEffect);
            this.Controls.Add(this.btnLoad);
            this.Name = "GARLATIXAttributePanel";
            this.Size = new System.Drawing.Size(352, 621);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
