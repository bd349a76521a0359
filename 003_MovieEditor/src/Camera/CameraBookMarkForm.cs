/*
 * Lists the camera bookmarks saved with the current map and moves the editor camera to one when it
 * is double-clicked. The constructor sets up the columns, extracts the map's bookmarks.json from
 * the package into a temporary file and parses it. It adds one row per bookmark, with the parsed
 * bookmark in the row's Tag and any environment preset found for it in the second cell. A
 * double-click reads that Tag and rebuilds camera position and look-at, keeping the current
 * look-at distance. It then sets FOV and clip distances, loads the bookmark's preset or the map's
 * own environment files, and refreshes every view.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor.Camera
{
    public class CameraBookMarkForm : Form
    {
        /// <summary>
        /// One bookmark as read from JSON. CameraQuat holds a rotation quaternion as X, Y, Z, W,
        /// and CameraFov is treated as degrees, since it goes through ToRadian before use.
        /// </summary>
        struct CameraBookMarkInfo
        {
            public string Name;
            public System.Numerics.Vector3 CameraPos;                
            public System.Numerics.Vector4 CameraQuat;
            public float CameraFov;
            public float CameraMinVisiableDis;
            public float CameraMaxVisiableDis;
        }

        private IContainer components;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_BookMark;

        /// <summary>
        /// Filled in file order alongside the list view; each row also keeps its own boxed copy in
        /// Tag, and that copy is what the double-click reads.
        /// </summary>
        List<CameraBookMarkInfo> m_listCameraBookMarkInfo = new List<CameraBookMarkInfo>();
        /// <summary>
        /// The packed bookmarks.json is extracted here, then deleted once all rows have been added.
        /// </summary>
        private string m_strTempFile = EditorLayer.SourcesDir + "temp.json";
        private string m_strTempPresetDir = EditorLayer.SourcesDir + @"preset\";

        public CameraBookMarkForm()
        {
            this.InitializeComponent();
            this.InitUI();
            this.InitContentItems();
        }
        #region Init
        private void InitUI()
        {
            this.listViewEx_BookMark.View = View.Details;
            var imageList = new ImageList();
            // The 1x25 image list holds no images; it only makes each row 25 pixels tall.
            imageList.ImageSize = new Size(1, 25);
            this.listViewEx_BookMark.SmallImageList = imageList;

            this.listViewEx_BookMark.FullRowSelect = true;
            this.listViewEx_BookMark.Columns.Add("书签名", 120, HorizontalAlignment.Center);
            this.listViewEx_BookMark.Columns.Add("环境预设方案", 120, HorizontalAlignment.Center);
        }

        /// <summary>
        /// If extraction leaves no temporary file, the method returns and the list stays empty.
        /// </summary>
        private void InitContentItems()
        {
            string strMapPath = Path.GetDirectoryName(PlotDataManager.Instance.PlotData.MapPath);

            string strtemp = strMapPath + "\\bookmarks.json";
            EngineLayer.atlBaselib.LoadPakFileToLocal(strtemp, m_strTempFile);
            if (!System.IO.File.Exists(m_strTempFile))
            {
                return;
            }

            var jsonObj = JObject.Parse(File.ReadAllText(m_strTempFile, System.Text.Encoding.Default));
            // "_autonum" is treated as the highest key, and keys "1" to N are probed in turn with
            // gaps skipped. For example, _autonum 3 with only keys "1" and "3" present yields two
            // rows.
            int iBookMarkCount = (int)jsonObj["_autonum"];
            for (int i = 1; i <= iBookMarkCount; ++i)
            {
                var jsonBookMarkInfo = jsonObj["_bookmarkslist"][i.ToString()];
                if (jsonBookMarkInfo == null)
                    continue;

                string strName = (string)jsonBookMarkInfo["BookmarkName"];
                Vector3 cameraPos = new Vector3((float)jsonBookMarkInfo["CopyCameraPos"][0], (float)jsonBookMarkInfo["CopyCameraPos"][1], (float)jsonBookMarkInfo["CopyCameraPos"][2]);
                Vector4 cameraQuat = new Vector4((float)jsonBookMarkInfo["CopyCameraRotation"][0], (float)jsonBookMarkInfo["CopyCameraRotation"][1], (float)jsonBookMarkInfo["CopyCameraRotation"][2], (float)jsonBookMarkInfo["CopyCameraRotation"][3]);
                // Optional fields that are missing fall back to a FOV of 45, a near distance of 10
                // and a far distance of 8000000.
                float cameraFov = 45.0f;
                if((object)jsonBookMarkInfo["CopyCameraFov"] != null)
                    cameraFov = (float)jsonBookMarkInfo["CopyCameraFov"];
                float cameraMinVisiableDis = 10.0f;
                float cameraMaxVisiableDis = 8000000.0f;
                if ((object)jsonBookMarkInfo["CopyCameraMinVisibleDis"] != null)
                    cameraMinVisiableDis = (float)jsonBookMarkInfo["CopyCameraMinVisibleDis"];
                if ((object)jsonBookMarkInfo["CopyCameraMaxVisibleDis"] != null)
                    cameraMaxVisiableDis = (float)jsonBookMarkInfo["CopyCameraMaxVisibleDis"];

                CameraBookMarkInfo newBookMarkInfo = new CameraBookMarkInfo();
                newBookMarkInfo.Name = strName;
                newBookMarkInfo.CameraPos = cameraPos;
                newBookMarkInfo.CameraQuat = cameraQuat;
                newBookMarkInfo.CameraFov = cameraFov;
                newBookMarkInfo.CameraMinVisiableDis = cameraMinVisiableDis;
                newBookMarkInfo.CameraMaxVisiableDis = cameraMaxVisiableDis;
                m_listCameraBookMarkInfo.Add(newBookMarkInfo);

                string strTempName = "";
                // At render level 250 the preset lookup goes through a bd subfolder of the map
                // directory.
                if (EditorConfig.Instance.CurrentRenderLevel == 250)
                {
                    strTempName = "\\bd\\";
                }
                // The preset folder is WorkingDir\<map dir>[\bd\]\env_presets\<bookmark name>.
                DirectoryInfo presetDir = new DirectoryInfo(EditorLayer.WorkingDir + "\\" + strMapPath + strTempName + @"\env_presets\" + strName);
                {
                    string mapEnviA = "默认";
                    var mapEnviB = new ListViewItem.ListViewSubItem();
                    // A preset counts only if environment.json, playerEnvironment.json and an
                    // .rcdb file all sit directly in the folder. In that case the second column
                    // shows the bookmark name and its Tag holds the three paths joined by "##".
                    // Otherwise it shows the default label and Tag stays null.
                    if (presetDir.Exists)
                    {
                        string enviPath = presetDir.FullName + @"\environment.json";
                        string playerPath = presetDir.FullName + @"\playerEnvironment.json";
                        // When there are several .rcdb files, the first one GetFiles returns is
                        // used.
                        string rcdbPath = presetDir.GetFiles("*.rcdb", SearchOption.TopDirectoryOnly).FirstOrDefault()?.FullName;
                        if (File.Exists(enviPath) && File.Exists(playerPath) && !string.IsNullOrEmpty(rcdbPath))
                        {
                            mapEnviA = strName;
                            mapEnviB.Tag = enviPath + "##" + playerPath + "##" + rcdbPath;
                        }
                    }
                    mapEnviB.Text = mapEnviA;

                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = strName;
                    listViewItem.SubItems.Add(mapEnviB);
                    // Tag holds a boxed copy of the struct, which the double-click handler
                    // unboxes.
                    this.listViewEx_BookMark.Items.Add(listViewItem).Tag = newBookMarkInfo;
                }
            }

            File.Delete(m_strTempFile);
        }
        #endregion

        private void listViewEx_BookMark_DoubleClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Rotating the camera's forward axis by the bookmark's quaternion gives the view
        /// direction. The look-at is placed along it at the same distance the current camera had.
        /// </summary>
        private void listViewEx_BookMark_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The row under the mouse point supplies the bookmark unboxed from its Tag.
                CameraBookMarkInfo info = (CameraBookMarkInfo)this.listViewEx_BookMark.HitTest(e.X, e.Y).Item.Tag;

                // EditorData wraps the engine's camera array so its fields give the current
                // position and look-at.
                EditorData editorData = new EditorData()
                {
                    CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll),
                };

                System.Numerics.Vector3 currentPos = new System.Numerics.Vector3(editorData.m_CameraPosX, editorData.m_CameraPosY, editorData.m_CameraPosZ);
                System.Numerics.Vector3 currentLookAt = new System.Numerics.Vector3(editorData.m_CameraLookAtX, editorData.m_CameraLookAtY, editorData.m_CameraLookAtZ);
                // This distance is kept so the new look-at sits as far in front of the camera as
                // before.
                float oldlen = System.Numerics.Vector3.Distance(currentLookAt, currentPos);

                // Forward is taken as +Z. With the identity quaternion (0,0,0,1), position (5,0,0)
                // and oldlen 10, the look-at becomes (5,0,10).
                System.Numerics.Vector3 direction = new System.Numerics.Vector3(0, 0, 1);
                System.Numerics.Quaternion cameraQuat = new System.Numerics.Quaternion(info.CameraQuat.X, info.CameraQuat.Y, info.CameraQuat.Z, info.CameraQuat.W);
                direction = System.Numerics.Vector3.Transform(direction, cameraQuat);
                direction = System.Numerics.Vector3.Normalize(direction);

                System.Numerics.Vector3 newPos = new System.Numerics.Vector3(info.CameraPos.X, info.CameraPos.Y, info.CameraPos.Z);
                System.Numerics.Vector3 newLookAt = newPos + direction * oldlen;

                // The array sent below is read from editorData after these assignments; roll is
                // not changed here.
                editorData.m_CameraPosX = newPos.X;
                editorData.m_CameraPosY = newPos.Y;
                editorData.m_CameraPosZ = newPos.Z;
                editorData.m_CameraLookAtX = newLookAt.X;
                editorData.m_CameraLookAtY = newLookAt.Y;
                editorData.m_CameraLookAtZ = newLookAt.Z;

                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll, editorData.CameraPosAnLookAtRoll);
                // FOV is converted from degrees to radians; the far and near distances are passed
                // as read.
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraFov, Helper.ToRadian(info.CameraFov));
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraFar, info.CameraMaxVisiableDis);
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraNear, info.CameraMinVisiableDis);

                ListViewItem item = this.listViewEx_BookMark.GetItemAt(e.X, e.Y);
                // The preset is applied only when the second column shows the bookmark's own name
                // and carries the packed path string; otherwise the map's default environment is
                // reloaded.
                if (item.SubItems[1].Text == item.Text && item.SubItems[1].Tag is string)
                {
                    string tag = item.SubItems[1].Tag as string;
                    if (!string.IsNullOrEmpty(tag))
                    {
                        // Parts are expected in the order environment, player environment, rcdb;
                        // any other count applies nothing.
                        string[] parts = tag.Split(new string[] { "##" }, StringSplitOptions.RemoveEmptyEntries);
                        if (parts.Length == 3)
                        {
                            EditorLayer.MainFrm.sceneform.LoadEnvironmentParam(parts[0]);
                            EditorLayer.MainFrm.sceneform.LoadActorEnvironmentParam(parts[1]);
                            GARLATIXAttributeOperator.Instance.LoadRcdbFile(parts[2]);
                        }
                    }
                }
                else
                {
                    // Loads from the map directory, using a bd subfolder at render level 250. Each
                    // environment json loads only if it exists, and the current RC effect's .rcdb
                    // is reloaded from the same place.
                    string rcmapfilename = PlotDataManager.Instance.PlotData.MapPath;

                    string strTempName = "//";
                    if (EditorConfig.Instance.CurrentRenderLevel == 250)
                    {
                        strTempName = "//bd//";
                    }
                    string rcmapdir = EditorLayer.WorkingDir + "//" + Path.GetDirectoryName(rcmapfilename) + strTempName;
                    string enviConf = rcmapdir + "environment.json";
                    string PlayerEnvironmentpath = rcmapdir + "playerEnvironment.json";

                    if (File.Exists(enviConf))
                    {
                        EditorLayer.MainFrm.sceneform.LoadEnvironmentParam(enviConf);
                    }
                    if (File.Exists(PlayerEnvironmentpath))
                    {
                        EditorLayer.MainFrm.sceneform.LoadActorEnvironmentParam(PlayerEnvironmentpath);
                    }

                    string strCurrentRCEffectName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
                    GARLATIXAttributeOperator.Instance.LoadRcdbFile(rcmapdir + strCurrentRCEffectName + ".rcdb");
                }

                // A refresh is sent to all views so they pick up the new camera and environment.
                PlotEventArg eventArg = new PlotEventArg(ViewEventId.Refresh, null);
                PlotDataManager.Instance.UpdateAllView(this, eventArg);
            }
            catch (Exception ex)
            {
                // Any failure, including a double-click that lands on no row, is reported here and
                // not thrown.
                System.Windows.Forms.MessageBox.Show("Error Switch BookMark:" + ex.Message);
            }
        }

        #region UI Event

        /// <summary>
        /// A selected row and its cells turn black; a deselected one goes back to silver, the
        /// list's default text color.
        /// </summary>
        private void listViewEx_BookMark_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            Color selColor = Color.Silver;
            if (e.IsSelected)
            {
                selColor = Color.Black;
            }
            e.Item.ForeColor = selColor;
            foreach(ListViewItem.ListViewSubItem subitem in e.Item.SubItems)
            {
                subitem.ForeColor = selColor;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewEx_BookMark = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // listViewEx_BookMark
            // 
            this.listViewEx_BookMark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            // 
            // 
            // 
            this.listViewEx_BookMark.Border.Class = "ListViewBorder";
            this.listViewEx_BookMark.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx_BookMark.DisabledBackColor = System.Drawing.Color.Empty;
            this.listViewEx_BookMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx_BookMark.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx_BookMark.HideSelection = false;
            this.listViewEx_BookMark.Location = new System.Drawing.Point(0, 0);
            this.listViewEx_BookMark.MultiSelect = false;
            this.listViewEx_BookMark.Name = "listViewEx_BookMark";
            this.listViewEx_BookMark.Size = new System.Drawing.Size(534, 279);
            this.listViewEx_BookMark.TabIndex = 0;
            this.listViewEx_BookMark.UseCompatibleStateImageBehavior = false;
            this.listViewEx_BookMark.View = System.Windows.Forms.View.Details;
            this.listViewEx_BookMark.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEx_BookMark_ItemSelectionChanged);
            this.listViewEx_BookMark.DoubleClick += new System.EventHandler(this.listViewEx_BookMark_DoubleClick);
            this.listViewEx_BookMark.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewEx_BookMark_MouseDoubleClick);
            // 
            // CameraBookMarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 279);
            this.Controls.Add(this.listViewEx_BookMark);
            this.Name = "CameraBookMarkForm";
            this.ShowIcon = false;
            this.Text = "CameraBookMarkForm";
            this.ResumeLayout(false);

        }
    }
}
