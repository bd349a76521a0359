/*
 * Builds a batch import of camera cuts from a folder of exported files. The user picks a camera
 * and a list of actors, and can type or browse for a data folder. A scan turns each top-level
 * subfolder into a CameraCut by sorting its .action and .ani files into camera slots or per-actor
 * slots, keyed by a normalised actor name. A second button then places every scanned cut one after
 * another on the timeline, inside one history group. Scan must run after the actors are chosen,
 * because the actor list decides which files are kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.Controller;

namespace MovieEditor.ToolForm
{
    public partial class BatchActionImportForm : Form
    {
        /// <summary>
        /// Data folder read by the scan; set by the folder dialog, by Enter in the path box, or
        /// when the box is validated.
        /// </summary>
        string m_strSelectDataPath = string.Empty;
        /// <summary>
        /// Actors chosen by the user, without duplicates; both the scan and the import walk this
        /// list in the same order.
        /// </summary>
        private List<KElement> m_listActor = new List<KElement>();
        /// <summary>
        /// Result of the last scan, cleared at the start of each scan and read by the import.
        /// </summary>
        private List<CameraCut> m_listCameraCut = new List<CameraCut>();
        /// <summary>
        /// Camera that receives both camera actions of every cut; null after a cancelled selection.
        /// </summary>
        private KElement m_camera;
        public BatchActionImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Detaches the list box before binding again, so the same list instance is bound afresh
        /// after it changes; an empty list leaves the box unbound and empty.
        /// </summary>
        void RefreshListBoxDataSource()
        {
            listBoxAdv_Actor.DataSource = null;
            listBoxAdv_Actor.Items.Clear();
            if (m_listActor.Count > 0)
            {
                listBoxAdv_Actor.DataSource = m_listActor;
            }
        }

        private void buttonX_SelectCamera_Click(object sender, EventArgs e)
        {
            KObjSelectPanel dlg = new KObjSelectPanel(uint.MaxValue);
            dlg.EnableSelected(EnumObjectType.MOT_CAMERA, true);
            dlg.InitList(null);
            dlg.Text = "镜头选择";
            // A cancelled dialog clears the camera as well, and the label then shows "null".
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_camera = PlotDataManager.Instance.GetElement(dlg.SelectElementID);
            }
            else
            {
                m_camera = null;
            }
            if (m_camera != null)
            {
                labelX_Camera.Text = m_camera.MovieObject.Text;
            }
            else
            {
                labelX_Camera.Text = "null";
            }
        }

        private void buttonX_AddActor_Click(object sender, EventArgs e)
        {
            KObjSelectPanel dlg = new KObjSelectPanel(uint.MaxValue);
            dlg.EnableSelected(EnumObjectType.MOT_ACTOR, true);
            dlg.InitList(null);
            dlg.Text = "演员选择";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (uint elementId in dlg.ListSelectedElementID)
                {
                    var element = PlotDataManager.Instance.GetElement(elementId);
                    // Skips actors already in the list, so picking the same actor twice keeps one
                    // entry.
                    if (!m_listActor.Contains(element))
                    {
                        m_listActor.Add(element);
                    }
                }
            }
            // Refreshes even when the dialog is cancelled, which is harmless.
            RefreshListBoxDataSource();
        }

        private void buttonX_RemoveActor_Click(object sender, EventArgs e)
        {
            KObjSelectPanel dlg = new KObjSelectPanel(uint.MaxValue);
            dlg.EnableSelected(EnumObjectType.MOT_ACTOR, true);
            dlg.InitList(null);
            dlg.Text = "演员选择";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (uint elementId in dlg.ListSelectedElementID)
                {
                    // Elements not in the list are ignored, since List.Remove just returns false.
                    m_listActor.Remove(PlotDataManager.Instance.GetElement(elementId));
                }
            }
            RefreshListBoxDataSource();
        }

        private void buttonX_SelectDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                m_strSelectDataPath = folderBrowserDialog1.SelectedPath;
                textBoxX_Path.Text = m_strSelectDataPath;
            }
        }

        /// <summary>
        /// Reduces an actor name to the prefix that file names are matched against, always ending
        /// in '_' so that "Tom_" does not match a file such as "Tommy_walk". For example,
        /// "演员_Tom_01" loses its three-character prefix to give "Tom_01", which is cut after the
        /// first '_' to give "Tom_". A plain "Tom" becomes "Tom_". Null or empty input gives an
        /// empty string, which callers treat as no match.
        /// </summary>
        string GetCompareString(string strName)
        {
            if (string.IsNullOrEmpty(strName)) return string.Empty;
            string strCompare = strName;
            //去掉"演员_"前缀
            if (strName.Length >= 3 && strName.IndexOf("演员_", 0, 3) == 0)
            {
                strCompare = strName.Substring(3, strName.Length - 3);
            }
            //再去掉后面的后缀
            var nPostION = strCompare.IndexOf('_');
            if (nPostION != -1)
            {
                // The length nPostION + 1 keeps the underscore itself.
                strCompare = strCompare.Substring(0, nPostION + 1);
            }
            else
            {
                strCompare += "_";
            }

            return strCompare;
        }
        
        private void buttonX_ScanData_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(m_strSelectDataPath))
            {
                m_listCameraCut.Clear();

                // Only direct subfolders count as cuts, but the files inside each are searched
                // recursively.
                var listDir = Directory.EnumerateDirectories(m_strSelectDataPath, "*", SearchOption.TopDirectoryOnly);

                foreach (var dir in listDir)
                {
                    CameraCut cameraCut = new CameraCut();
                    cameraCut.strName = Path.GetDirectoryName(dir);

                    var listActionFile = Directory.EnumerateFiles(dir, "*.action", SearchOption.AllDirectories);

                    foreach (var actionFile in listActionFile)
                    {
                        // The test is case-sensitive and runs on the full path, so a folder name
                        // containing the word also matches. A later matching file overwrites an
                        // earlier one.
                        if (actionFile.Contains("Perspective"))
                        {
                            cameraCut.strCameraPerspectiveAction = actionFile;
                            continue;
                        }
                        
                        if (actionFile.Contains("transform"))
                        {
                            cameraCut.strCameraTransformAction = actionFile;
                            continue;
                        }

                        // Any other action file goes to the first actor, in list order, whose key
                        // is a case-insensitive prefix of the file name; files matching no actor
                        // are dropped.
                        string strActionFileName = Path.GetFileNameWithoutExtension(actionFile);

                        foreach (var actor in m_listActor)
                        {
                            string strActorName = actor.MovieObject.Text;
                            strActorName = GetCompareString(strActorName);
                            if (!string.IsNullOrEmpty(strActorName) && strActionFileName.StartsWith(strActorName, StringComparison.OrdinalIgnoreCase))
                            {
                                // The entry is keyed by the compare string, not the actor, so two
                                // actors with the same key share one ActorParam.
                                if (!cameraCut.dicActorParam.ContainsKey(strActorName))
                                {
                                    cameraCut.dicActorParam[strActorName] = new ActorParam();
                                }
                                cameraCut.dicActorParam[strActorName].strActorTransformAction = actionFile;
                                break;
                            }
                        }
                    }

                    // Animation files are matched to actors in the same way, filling the second
                    // slot of the shared entry.
                    var listAniFile = Directory.EnumerateFiles(dir, "*.ani", SearchOption.AllDirectories);
                    foreach (var aniFile in listAniFile)
                    {
                        string strAniFileName = Path.GetFileNameWithoutExtension(aniFile);

                        foreach (var actor in m_listActor)
                        {
                            string strActorName = actor.MovieObject.Text;
                            strActorName = GetCompareString(strActorName);
                            if (!string.IsNullOrEmpty(strActorName) && strAniFileName.StartsWith(strActorName, StringComparison.OrdinalIgnoreCase))
                            {
                                if (!cameraCut.dicActorParam.ContainsKey(strActorName))
                                {
                                    cameraCut.dicActorParam[strActorName] = new ActorParam();
                                }
                                cameraCut.dicActorParam[strActorName].strActorAniAction = aniFile;
                                break;
                            }
                        }
                    }
                    m_listCameraCut.Add(cameraCut);
                }
                
                DevComponents.DotNetBar.Controls.DesktopAlert.Show(string.Format("目录：\"{0}\" 下的数据扫描完毕 \n 一共{1}个镜头", m_strSelectDataPath, m_listCameraCut.Count));
            }
            else
            {
                DevComponents.DotNetBar.Controls.DesktopAlert.Show(string.Format("扫描失败，目录:\"{0}\" 不存在！",m_strSelectDataPath));
            }
        }

        /// <summary>
        /// Lays the cuts end to end. Each cut starts where the previous one's perspective action
        /// ended. With lengths of 120 and 90 frames, the cuts start at frames 0, 120 and 210.
        /// </summary>
        private void buttonX_AddAllCameraCut_Click(object sender, EventArgs e)
        {
            int nStartFrame = 0;

            try
            {
                // Groups every added action into one history entry; the finally block closes the
                // group even when an exception stops the loop part way, and the cuts already added
                // stay.
                History.KHistoryManager.Instance.BeginGroup("一键导入Action");
                foreach (var cameraCut in m_listCameraCut)
                {
                    int nStopFrame = 0;

                    //摄像机
                    {
                        // Only the perspective action's length advances the timeline; the
                        // transform action's length is not used.
                        nStopFrame = (int)ActionController.Instance.AddCustomAction(m_camera, cameraCut.strCameraPerspectiveAction, nStartFrame).Length;
                        
                        ActionController.Instance.AddCustomAction(m_camera, cameraCut.strCameraTransformAction, nStartFrame);
                    }

                    //演员
                    foreach (var actor in m_listActor)
                    {
                        string strActorName = GetCompareString(actor.MovieObject.Text);
                        if (!string.IsNullOrEmpty(strActorName) && cameraCut.dicActorParam.ContainsKey(strActorName))
                        {
                            ActorParam param = cameraCut.dicActorParam[strActorName];
                            ActionController.Instance.AddCustomAction(actor, param.strActorTransformAction, nStartFrame);

                            string strAniName = Path.GetFileName(param.strActorAniAction);
                            // The .ani file is not loaded from disk. Its file name is looked up as
                            // a sub-pack in the actor's own resource pack, and the animation is
                            // added only if the pack, the sub-pack and its asset all resolve.
                            var pack = ActionDialog._GetResourcePack(actor, false);
                            if (pack != null)
                            {
                                var aniRes = pack.GetSubPack(strAniName);
                                if (aniRes != null)
                                {
                                    var assetInfo = ResourcePack.ResourceHelper.Instance.GetResource(aniRes.ResourceType, aniRes.ResourceID);
                                    if (assetInfo != null)
                                    {
                                        ActionController.Instance.AddActorAnimation(actor, assetInfo.Path, nStartFrame, -1f);
                                    }
                                }
                            }
                        }
                    }

                    nStartFrame += nStopFrame;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                History.KHistoryManager.Instance.EndGroup();
            }
        }

        /// <summary>
        /// Enter and leaving the box both copy the typed path into the scan folder, so a path can
        /// be used without the browse dialog.
        /// </summary>
        private void textBoxX_Path_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_strSelectDataPath = textBoxX_Path.Text;
            }
        }

        private void textBoxX_Path_Validated(object sender, EventArgs e)
        {
            m_strSelectDataPath = textBoxX_Path.Text;
        }

        /// <summary>
        /// File paths found for one actor within one cut; either one may stay null.
        /// </summary>
        private class ActorParam
        {
            public string strActorTransformAction;
            public string strActorAniAction;
        }

        /// <summary>
        /// One scanned subfolder: its camera action paths, plus actor entries keyed by the output
        /// of GetCompareString.
        /// </summary>
        private class CameraCut
        {
            public string strName;
            public string strCameraPerspectiveAction;
            public string strCameraTransformAction;
            public Dictionary<string, ActorParam> dicActorParam = new Dictionary<string,ActorParam>();
        }
    }
}
