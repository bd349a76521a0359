/*
 * Finds .kms and .kmsc files under a chosen folder tree and rewrites each one so that animation
 * actions running back to back do not stop their animation when an action ends. The batch button
 * collects both file lists once through the recursive ProcessFolder and sets m_bCorrect. The
 * form's timer then works through the lists in small batches, all .kms files first and the .kmsc
 * files after, and keeps its place in two index fields between ticks. KMS files are edited as XML
 * through XmlConverter, while KMSC files are loaded into the engine, corrected by it, saved and
 * unloaded.
 */
using System;
using DevComponents.DotNetBar;
using ResourcePack;
using System.Xml.Linq;
using MovieEditor.DataLayer;
using MovieEditor.XmlFile;
using System.Collections.Generic;
using System.IO;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace MovieEditor.ToolForm
{
    /// <summary>
    /// Animation叠加度修正天插方案
    /// </summary>
    public partial class AniFusionCorrectionForm : Office2007Form
    {
        /// <summary>
        /// Limit on files per tick across both lists together, because nCurNum carries over from
        /// the .kms loop into the .kmsc loop.
        /// </summary>
        private const int PerTickNum = 5;
        public AniFusionCorrectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both the folder dialog and the text box write this field, so a typed path is used as
        /// well as a picked one.
        /// </summary>
        string m_strFolderPath = string.Empty;
        List<string> m_listKmsFile = new List<string>();
        List<string> m_listKmscFile = new List<string>();

        private void buttonX_SelectPath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                m_strFolderPath = folderBrowserDialog.SelectedPath;
                textBoxX1.Text = m_strFolderPath;
            }
        }

        private void buttonX_BatchCorrect_Click(object sender, EventArgs e)
        {
            if (m_strFolderPath == string.Empty)
            {
                return;
            }

            if (!Directory.Exists(m_strFolderPath))
            {
                MessageBox.Show("目录不存在!");
                return;
            }

            // While a batch is pending, clicks are ignored. Lists and indexes are reset and
            // refilled only when idle, so a second click cannot restart a running batch.
            if (!m_bCorrect)
            {
                m_listKmsFile.Clear();
                m_listKmscFile.Clear();
                m_nCurKmsFileIndex = 0;
                m_nCurKmscFileIndex = 0;

                ProcessFolder(m_strFolderPath, m_listKmsFile, m_listKmscFile);
                m_bCorrect = true;
            }
        }

        /// <summary>
        /// Depth-first walk that adds this folder's .kmsc files, then its .kms files, then
        /// recurses. Both lists keep growing across the whole tree.
        /// </summary>
        private void ProcessFolder(string strFolderPath, List<string> listKmsFile, List<string> listKmscFile)
        {
            if (checkBoxX_KMSC.Checked)
            {
                foreach (string file in Directory.EnumerateFiles(strFolderPath, "*.kmsc"))
                {
                    listKmscFile.Add(file);
                }
            }

            if (checkBoxX_KMS.Checked)
            {
                foreach (string file in Directory.EnumerateFiles(strFolderPath, "*.kms"))
                {
                    // With a three-letter extension, the "*.kms" pattern also matches longer
                    // extensions that begin with it, such as .kmsc. This exact check keeps those
                    // files out of the .kms list.
                    if (string.Equals(Path.GetExtension(file), ".kms", StringComparison.OrdinalIgnoreCase))
                    {
                        listKmsFile.Add(file);
                    }
                }
            }

            foreach (string subFolder in Directory.EnumerateDirectories(strFolderPath))
            {
                ProcessFolder(subFolder, listKmsFile, listKmscFile);
            }

        }

        /// <summary>
        /// 修正KMSC文件
        /// </summary>
        /// <param name="strFileName"></param>
        private void CorrectKMSCFile(string strFileName)
        {
            try
            {
                // The engine fills in the scene id through the ref argument. Load, bind, correct,
                // save and unload must run in this order on that id.
                int scene = -1;
                EngineLayer.atlEditor.LoadPlot(strFileName, 0, ref scene);
                EngineLayer.atlEditor.BindPlotData(scene);
                EngineLayer.atlEditor.CorrectAnimationFusion(scene);
                EngineLayer.atlEditor.SavePlot(strFileName, 0, scene);
                EngineLayer.atlEditor.UnLoadPlot(scene);
            }
            catch (Exception ex)
            {
                // The error is shown and the method returns, so the timer loop goes on with the
                // next file.
                MessageBox.Show("AniFusionCorrention::CorrectKMSCFile : " + ex.Message);
            }
        }

        /// <summary>
        /// 修正KMS文件
        /// </summary>
        /// <param name="strFileName"></param>
        private void CorrectKMSFile(string strFileName)
        {
            try
            {
                // The same root is read three ways: plot data, element animation groups and editor
                // data. All three are written back, because the file is rebuilt from them below.
                XElement filePlotEx = XElement.Load(strFileName);
                PlotSaveData plotData = XmlConverter.XmlToPlotDataEx(filePlotEx);

                List<uint> listElementAinGroup = XmlConverter.XmlToListElementAinGroup(filePlotEx);

                EditorData dalnolixData = new EditorData();
                XmlConverter.XmlToEditorData(filePlotEx, ref dalnolixData);

                foreach (ElementData elementData in plotData.listElementData)
                {
                    // Only actor and player elements are changed, and only their actor and split
                    // animation actions are compared.
                    if (elementData.objParam.obectType == EnumObjectType.MOT_ACTOR || elementData.objParam.obectType == EnumObjectType.MOT_PLAYER)
                    {
                        List<ActionParam> listSplitActoinAndAniAction = new List<ActionParam>();
                        foreach (ActionParam ap in elementData.listActionParam)
                        {
                            if (ap.actionType == EnumActionType.EAT_ActorAnimation
                                || ap.actionType == EnumActionType.EAT_SplitAnimation)
                            {
                                listSplitActoinAndAniAction.Add(ap);
                            }
                        }
                        // Each ordered pair i≠j is checked. If action i ends exactly on j's start
                        // frame, i's stop-when-finished flag is cleared. Example: i starts at 10
                        // with length 20.7, and (int) truncates the length to 20, so a j starting
                        // at 30 matches and one at 31 does not.
                        for (int i = 0; i < listSplitActoinAndAniAction.Count; i++)
                        {
                            for (int j = 0; j < listSplitActoinAndAniAction.Count; j++)
                            {
                                if (i != j)
                                {
                                    ActionParam apI = listSplitActoinAndAniAction[i];
                                    ActionParam apJ = listSplitActoinAndAniAction[j];

                                    int nIStartFrame = (int)apI.listValue.Find((x) => { return x.Type == EnumPropertyType.EPT_ActionStartFrame; }).Value;
                                    float nILength = (float)apI.listValue.Find((x) => { return x.Type == EnumPropertyType.EPT_ActionLength; }).Value;
                                    int nJStartFrame = (int)apJ.listValue.Find((x) => { return x.Type == EnumPropertyType.EPT_ActionStartFrame; }).Value;
                                    if (nIStartFrame + (int)nILength == nJStartFrame)
                                    {
                                        for (int k = 0; k < apI.listValue.Count; k++)
                                        {
                                            if (apI.listValue[k].Type == EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish)
                                            {
                                                // The entry is read into kv, changed, and stored
                                                // back at index k so that the new value ends up in
                                                // listValue.
                                                KValue kv = apI.listValue[k];
                                                kv.Value = false;
                                                apI.listValue[k] = kv;
                                            }
                                        }
                                    }

                                }
                            }
                        }

                    }
                }

                // The root is rebuilt from the changed plot data, and the group and editor
                // elements are appended to it. Saving then overwrites the source file with a UTF-8
                // declaration.
                filePlotEx = XmlConverter.PlotSaveDataToXML(plotData);
                XElement xeElementAinGroup = XmlConverter.ListElementAinGroupToXml(listElementAinGroup);
                XElement xeEditorData = XmlConverter.EditorDataToXml(dalnolixData);

                filePlotEx.Add(xeElementAinGroup);
                filePlotEx.Add(xeEditorData);

                XDocument document = new XDocument(filePlotEx);
                document.Declaration = new XDeclaration("1.0", "utf-8", "true");
                document.Save(strFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AniFusionCorrection::CorrectKMSFile : " + ex.Message);
            }
        }

        private void buttonX_CorrectCurScene_Click(object sender, EventArgs e)
        {
            int ActiveScence = EngineLayer.atlEditor.GetActiveMoiveSceneID();

            EngineLayer.atlEditor.CorrectAnimationFusion(ActiveScence);
        }

        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            // Any typed text replaces the chosen path. The batch handler checks that it exists
            // before use.
            m_strFolderPath = textBoxX1.Text;
        }

        #region 批量文件修正功能

        /// <summary>
        /// True from the batch click until every listed file has been handled.
        /// </summary>
        private bool m_bCorrect;
        /// <summary>
        /// Index of the next .kms file to process. It only moves forward during a batch.
        /// </summary>
        private int m_nCurKmsFileIndex;
        private int m_nCurKmscFileIndex;
        /// <summary>
        /// Guards against re-entry. A MessageBox shown for a failed file runs its own message loop,
        /// which can deliver another tick while this one is still running.
        /// </summary>
        private bool m_bInTick;

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_bInTick)
            {
                return;
            }
            m_bInTick = true;

            if (m_bCorrect)
            {
                labelItem_CurFile.Visible = true;
                progressBarItem1.Visible = true;

                bool bCorrectKmscFile = false;

                //一次处理5个文件，以免对UI造成影响
                int nCurNum = 0;
                // Example: 3 .kms and 4 .kmsc files give 7. At .kmsc index 2 the bar shows
                // (3+2)/7*100 = 71.
                int nMaxFileNum = m_listKmsFile.Count + m_listKmscFile.Count;

                for (int i = m_nCurKmsFileIndex; (i < m_listKmsFile.Count) && (nCurNum < PerTickNum); i++, nCurNum++)
                {
                    labelItem_CurFile.Text = m_listKmsFile[i];
                    progressBarItem1.Value = (int)(((float)(i)) / ((float)(nMaxFileNum)) * 100);

                    CorrectKMSFile(m_listKmsFile[i]);

                    // The index is stored only when this tick's quota fills or the list ends.
                    // Either way it becomes the last i+1. Example: 12 .kms files are done over
                    // three ticks as 0-4, 5-9 and 10-11, and the index ends at 12.
                    if (((nCurNum + 1) == PerTickNum) || ((i + 1) == m_listKmsFile.Count))
                    {
                        m_nCurKmsFileIndex = i + 1;
                    }

                }

                // .kmsc files start only once every .kms file is done. In the same tick they use
                // whatever quota is left, such as 3 after the two-file tick above. With an empty
                // .kms list this is true straight away.
                if (m_nCurKmsFileIndex == m_listKmsFile.Count)
                {
                    bCorrectKmscFile = true;
                }

                if (bCorrectKmscFile)
                {
                    for (int i = m_nCurKmscFileIndex; (i < m_listKmscFile.Count) && (nCurNum < PerTickNum); i++, nCurNum++)
                    {
                        labelItem_CurFile.Text = m_listKmscFile[i];
                        progressBarItem1.Value = (int)(((float)(m_listKmsFile.Count + i)) / ((float)(nMaxFileNum)) * 100);

                        CorrectKMSCFile(m_listKmscFile[i]);

                        if (((nCurNum + 1) == PerTickNum) || ((i + 1) == m_listKmscFile.Count))
                        {
                            m_nCurKmscFileIndex = i + 1;
                        }

                    }
                }

                // Done when both indexes together reach the total. With no files found, this is
                // true on the first tick and the alert still shows.
                if ((m_nCurKmsFileIndex + m_nCurKmscFileIndex) == nMaxFileNum)
                {
                    m_bCorrect = false;
                    DesktopAlert.Show("修正完成!", DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
                }
            }

            // Whenever no batch is pending, the progress bar and file label stay hidden.
            if (!m_bCorrect)
            {
                progressBarItem1.Visible = false;
                labelItem_CurFile.Visible = false;
            }

            m_bInTick = false;
        }
        #endregion
    }
}
