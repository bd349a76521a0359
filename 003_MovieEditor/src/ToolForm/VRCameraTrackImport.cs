/*
 * Imports camera paths from a comma- or tab-separated text file into the movie editor as camera
 * elements with keyed animation. Clicking the import button opens the file dialog, and
 * ParseCameraTrack refills the shared dicCameraTrack. Then, inside one history group, each camera
 * name gets a new camera element with two actions. The camera-track action holds position and
 * look-at timelines for X, Y and Z. The camera-perspective action holds roll and field-of-view
 * timelines. Both action builders key cloned default timelines at each parsed frame, expand the
 * keys to per-frame data, and write the action length and timelines back through PlotDataManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CurveDataEditControlLib.Utils;
using DevComponents.DotNetBar;
using MovieEditor.Controller;
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.TimeLine;

namespace MovieEditor.ToolForm
{
    public partial class VRCameraTrackImport : System.Windows.Forms.Form
    {
        //main data struct for single camera info
        private struct CameraInfo
        {
            public string Name;
            /// <summary>
            /// Also kept as the inner dictionary key in dicCameraTrack, so both always hold the
            /// same number for an entry.
            /// </summary>
            public int Frame;

            public System.Numerics.Vector3 CameraPos;
            public System.Numerics.Vector3 FocusPos;
            public float Roll;

            /// <summary>
            /// With nine fields this is HmdFov; a tenth field supplies it instead.
            /// </summary>
            public float Fov;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.ButtonX buttonX_Import;

        /// <summary>
        /// Default field of view for lines that have no fov column; ParseCameraTrack formats it
        /// with the invariant culture and parses it back.
        /// </summary>
        private float HmdFov = 45;
        private float LeftFov = 45;
        private float RightFov = 45;

        /// <summary>
        /// Camera name to frame to parsed data, rebuilt by each ParseCameraTrack call; a later line
        /// with the same name and frame overwrites the earlier one.
        /// </summary>
        Dictionary<string, Dictionary<int, CameraInfo>> dicCameraTrack = new Dictionary<string, Dictionary<int, CameraInfo>>();


        public VRCameraTrackImport()
        {
            InitializeComponent();
        }

        //Auto pad key frame data by key data
        private void SetFrameDataByFrameKey(KFrameTimeLine timeLine)
        {
            // Turns the sparse keys into a dense FrameData array with one value per frame from 0
            // to the last key's nFrame. Each frame takes the Y of the first key at or after it, a
            // step fill, not interpolation: keys at frame 0 (Y=1) and frame 5 (Y=3) give frame 0 =
            // 1 and frames 1 to 5 = 3.
            KFrameKey[] keys = timeLine.FrameKeys;
            int StartFrame = 0;
            int EndFrame = 0;
            if (keys.Length >= 1)
            {
                // The array is sized from the last key alone, so this relies on FrameKeys being
                // ordered with that key at the highest frame; with no keys the result is a single
                // 0.
                EndFrame = keys[keys.Length - 1].nFrame;
            }
            double[] FrameData = new double[EndFrame + 1];
            foreach (KFrameKey key in keys)
            {
                // StartFrame persists across keys, so each key fills only the frames after the
                // previous key's nFrame.
                for (; StartFrame <= key.nFrame; StartFrame++)
                {
                    FrameData[StartFrame] = key.Y;
                }
                    
            }
            timeLine.FrameData = FrameData;
        }

        private void AddActionCameraTrack(KElement element, Dictionary<int, CameraInfo> camera)
        {
            // Ends as the largest parsed frame and becomes the action length; the dictionaries
            // built by ParseCameraTrack always hold at least one entry.
            int maxFrame = -1;

            KAction action = PlotDataManager.Instance.AddAction(element.ID, EnumActionType.EAT_CameraTrack, null, Guid
                .Empty, this, true);
            // The edits go onto clones, and the finished clones are handed back through
            // ChangeActionValue instead of modifying the action's own timelines.
            KTimeLineXYZ posTimeLine = (action[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineXYZ)
                .Clone() as KTimeLineXYZ;
            KTimeLineXYZ lookAtTimeLine =
                (action[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineXYZ).Clone() as
                    KTimeLineXYZ;

            foreach (var pair in camera)
            {
                float[] pos = new float[]
                {
                    pair.Value.CameraPos.X, pair.Value.CameraPos.Y, pair.Value.CameraPos.Z
                };
                // Index i picks the X, Y or Z sub-timeline, matching pos[i].
                for (int i = 0; i < 3; i++)
                {
                    KFrameKey key = new KFrameKey();
                    key.Frame = pair.Key;
                    key.Y = pos[i];
                    key.lineType = LineType.Linear;
                    posTimeLine.TimeLines[i].AddFrameKey(key);
                }

                float[] focus = new float[]
                {
                    pair.Value.FocusPos.X, pair.Value.FocusPos.Y, pair.Value.FocusPos.Z
                };
                for (int i = 0; i < 3; i++)
                {
                    KFrameKey key = new KFrameKey();
                    key.Frame = pair.Key;
                    key.Y = focus[i];
                    key.lineType = LineType.Linear;
                    lookAtTimeLine.TimeLines[i].AddFrameKey(key);
                }

                if (pair.Key > maxFrame)
                    maxFrame = pair.Key;
            }


            // Keys for all frames must already be added before the dense data is built from them.
            for (int i = 0; i < 3; i++)
            {
                SetFrameDataByFrameKey(posTimeLine.TimeLines[i]);
                SetFrameDataByFrameKey(lookAtTimeLine.TimeLines[i]);
            }
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionLength, (float) maxFrame, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posTimeLine, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookAtTimeLine, true, false, true);
        }

        private void AddActionCameraPerspective(KElement element, Dictionary<int, CameraInfo> camera)
        {
            int maxFrame = -1;

            KAction action = PlotDataManager.Instance.AddAction(element.ID, EnumActionType.EAT_CameraPerspective, null,
                Guid.Empty, this, true);
            // Roll and fov are single-channel timelines, so only TimeLines[0] is keyed.
            KTimeLine rollTimeLine = (action[EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine] as KTimeLine).Clone() as KTimeLine;
            KTimeLine fovTimeLine =
                (action[EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine] as KTimeLine).Clone() as
                    KTimeLine;

            foreach (var pair in camera)
            {
                KFrameKey key = new KFrameKey();
                key.Frame = pair.Key;
                key.Y = pair.Value.Roll;
                key.lineType = LineType.Linear;
                rollTimeLine.TimeLines[0].AddFrameKey(key);

                KFrameKey fovKey = new KFrameKey();
                fovKey.Frame = pair.Key;
                fovKey.Y = pair.Value.Fov;
                fovKey.lineType = LineType.Linear;
                fovTimeLine.TimeLines[0].AddFrameKey(fovKey);

                if (pair.Key > maxFrame)
                    maxFrame = pair.Key;
            }

            SetFrameDataByFrameKey(rollTimeLine.TimeLines[0]);
            SetFrameDataByFrameKey(fovTimeLine.TimeLines[0]);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_ActionLength, (float)maxFrame, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine, rollTimeLine, true, false, true);
            PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, fovTimeLine, true, false, true);
        }

        /// <summary>
        /// Reads the chosen file into dicCameraTrack: one key a line, fields split by commas or
        /// tabs: camera name, frame, position x y z, focus x y z, roll and fov; a line without fov
        /// takes HmdFov. Lines that do not parse, such as a header, are skipped.
        /// </summary>
        private void ParseCameraTrack()
        {
            dicCameraTrack.Clear();
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            foreach (string line in System.IO.File.ReadAllLines(openFileDialog1.FileName))
            {
                // A line with fewer than nine fields, or with any non-numeric frame or value, is
                // dropped without error.
                string[] fields = line.Split(',', '\t');
                if (fields.Length < 9)
                    continue;
                float[] values = new float[8];
                int frame;
                bool bValid = int.TryParse(fields[1].Trim(), out frame);
                // The loop stops at the first field that fails to parse, and the line is then
                // skipped. Example: "cam1,10,1,2,3,4,5,6,0" gives frame 10, position (1,2,3),
                // focus (4,5,6), roll 0 and fov HmdFov.
                for (int i = 0; i < 8 && bValid; i++)
                {
                    string field = (i == 7 && fields.Length < 10) ? HmdFov.ToString(culture) : fields[i + 2].Trim();
                    bValid = float.TryParse(field, System.Globalization.NumberStyles.Float, culture, out values[i]);
                }
                if (!bValid)
                    continue;

                CameraInfo info = new CameraInfo();
                info.Name = fields[0].Trim();
                info.Frame = frame;
                info.CameraPos = new System.Numerics.Vector3(values[0], values[1], values[2]);
                info.FocusPos = new System.Numerics.Vector3(values[3], values[4], values[5]);
                info.Roll = values[6];
                info.Fov = values[7];

                // The first line seen for a name creates its frame dictionary, so every stored
                // name has at least one frame.
                if (!dicCameraTrack.ContainsKey(info.Name))
                    dicCameraTrack[info.Name] = new Dictionary<int, CameraInfo>();
                dicCameraTrack[info.Name][frame] = info;
            }
        }

        //Button Click
        private void buttonX_Import_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //Get data
                ParseCameraTrack();

                //Create Camera Data
                KHistoryManager.Instance.BeginGroup("VR CameraTrack Import");

                foreach (var pair in dicCameraTrack)
                {
                    // A new camera element is added for every name in the file, whether or not a
                    // camera of that name already exists.
                    KElement element = CameraController.Instance.AddCamera(pair.Key);

                    // Both actions read the same frame dictionary, so the track and perspective
                    // actions share keyed frames and length.
                    AddActionCameraTrack(element, pair.Value);
                    AddActionCameraPerspective(element, pair.Value);
                }

                KHistoryManager.Instance.EndGroup();
            }
        }

        /// <summary>
        /// Standard form disposal; components holds designer-created resources when any exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single import button, whose click handler drives the whole import, and the
        /// file dialog it opens.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonX_Import = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonX_Import
            // 
            this.buttonX_Import.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Import.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Import.Location = new System.Drawing.Point(62, 28);
            this.buttonX_Import.Name = "buttonX_Import";
            this.buttonX_Import.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Import.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Import.TabIndex = 0;
            this.buttonX_Import.Text = "导入";
            this.buttonX_Import.Click += new System.EventHandler(this.buttonX_Import_Click);
            // 
            // VRCameraTrackImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 212);
            this.Controls.Add(this.buttonX_Import);
            this.Name = "VRCameraTrackImport";
            this.Text = "VRCameraTrackImport";
            this.ResumeLayout(false);
        }
    }
}
