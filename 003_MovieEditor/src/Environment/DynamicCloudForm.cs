/*
 * Edits the engine's cloud layers through a list box and a panel of controls.
 * m_editorCloudParamList mirrors the engine's layers and the rows of listBox_Cloud by position, so
 * every add, delete, insert or reorder changes all three at the same index. Value-change handlers
 * write the changed field into the mirrored parameter and push the whole parameter to the engine
 * at the selected index. Texture browsers and colour pickers are modeless: they preview changes
 * through their change events, then commit or restore when they close, using a stored layer index
 * and a busy flag. Drag and drop reorders layers, and the form reloads from the engine on refresh
 * events from other senders.
 */
using MovieEditor.ResourceExplorer;
using MovieEngineCLR;
using EditorControl;
using ResourcePack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace MovieEditor.Environment
{
    public class DynamicCloudForm : DevComponents.DotNetBar.Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Engine environment that holds the cloud layers. Every call into it passes a layer index
        /// equal to the row's position in listBox_Cloud.
        /// </summary>
        private KG_EnvironmentCLR m_environment                    = null;
        /// <summary>
        /// Mirror of the engine's layers, kept in the same order as listBox_Cloud's items. Index i
        /// in the list box, in this list and in the engine describes the same layer, which is why
        /// every structural change touches all three.
        /// </summary>
        private List<EDITOR_CLOUD_PARAM> m_editorCloudParamList     = new List<EDITOR_CLOUD_PARAM>();

        /// <summary>
        /// Folder relative to EditorLayer.WorkingDir. The three local-file buttons use it as their
        /// dialog's initial directory.
        /// </summary>
        private const string m_strCloudTexturePath                  = @"\data\source\maps_source\Texture\云层";
        /// <summary>
        /// Set by a left press on a selected row and cleared as soon as the drag starts, so one
        /// press starts at most one DoDragDrop.
        /// </summary>
        private bool m_bNeedStartDragDrop                           = false;
        
        /// <summary>
        /// Drop target row while dragging, or -1 when there is none. DragDrop inserts here, and
        /// DrawItem draws the insertion line on this row.
        /// </summary>
        private int m_nCurrIndex                                    = -1;
        /// <summary>
        /// Row that was selected at mouse press. If the selection differs when the drag begins, it
        /// is set back to this row so the dragged item is the pressed one.
        /// </summary>
        private int m_nSrcIndex                                     = -1;
        /// <summary>
        /// Press position. Any movement away from it starts the drag.
        /// </summary>
        private Point m_DragStartPoint                              = new Point();
        /// <summary>
        /// Tells DrawItem that the target row needs its insertion line painted. DrawItem clears it
        /// once it has drawn the line, and DragOver sets it again when the target changes.
        /// </summary>
        private bool m_bIndexChanged                                = false;
        /// <summary>
        /// True while the cursor is outside the list or over no row. DrawItem then forgets the
        /// target, so a drop there does nothing.
        /// </summary>
        private bool m_bIsOutOfRegion                               = false;
        /// <summary>
        /// True when the cursor is below the last row's bottom edge. A drop then appends to the
        /// end, and the line is drawn at the last row's bottom instead of its top.
        /// </summary>
        private bool m_bIsUnderButtom                               = false;

        /// <summary>
        /// Raised by listBox_Cloud_SelectedIndexChanged while the panel is filled from the mirror.
        /// The value-changed handlers check it, so they don't write the loaded values back to the
        /// engine.
        /// </summary>
        private bool m_bIsChangingSelectedIndex                     = false;
        /// <summary>
        /// Shared by the diffuse and ambient pickers, so only one colour picker from this form is
        /// open at a time.
        /// </summary>
        private bool m_bIsColorPickerDialogBeingShowed              = false;
        /// <summary>
        /// Blocks a second texture browser. It also blocks the local-file buttons while a browser
        /// is open, so two edits can't race on the same path.
        /// </summary>
        private bool m_bIsResourceBrowserBeingShowed                = false;
        private int m_nResourceBrowserIndex                         = -1;   //!< layer the open texture browser edits
        private int m_nColorPickerIndex                             = -1;   //!< layer the open colour picker edits

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox_Cloud;
        private System.Windows.Forms.Button button_AddCloud;
        private System.Windows.Forms.Button button_DeleteCloud;
        private DevComponents.DotNetBar.LabelX labelX_CloudTex;
        private DevComponents.DotNetBar.LabelX labelX_BlendCloudTex;
        private DevComponents.DotNetBar.LabelX labelX_AlphaMask;
        private DevComponents.DotNetBar.LabelX labelX_Height;
        private DevComponents.DotNetBar.LabelX labelX_Speed;
        private DevComponents.DotNetBar.LabelX labelX_Size;
        private DevComponents.DotNetBar.LabelX labelX_TexFactor;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_CloudTex;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_BlendTexPath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_MaskTexPath;
        private System.Windows.Forms.NumericUpDown numericUpDown_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_Speed;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Size;
        private System.Windows.Forms.NumericUpDown numericUpDown_TexFactor;
        private System.Windows.Forms.NumericUpDown numericUpDown_Repetition;
        private System.Windows.Forms.NumericUpDown numericUpDown_Visibility;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX_DiffuseColor;
        private DevComponents.DotNetBar.LabelX labelX_AmbientColor;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.NumericUpDown numericUpDown_AlphaRef;
        private System.Windows.Forms.NumericUpDown numericUpDown_Angle;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlendTexRatio;
        private System.Windows.Forms.Button button_DiffuseColor;
        private System.Windows.Forms.Button button_AmbientColor;
        private System.Windows.Forms.CheckBox checkBox_EnableColorCtrl;
        private System.Windows.Forms.Button button_CloudTexPath;
        private System.Windows.Forms.Button button_BlendTexPath;
        private System.Windows.Forms.Button button_MaskTexPath;
        private System.Windows.Forms.Button button_ClearBlendTexPath;
        private System.Windows.Forms.Button button_CloudTexPathLocal;
        private System.Windows.Forms.Button button_BlendTexPathLocal;
        private System.Windows.Forms.Button button_MaskTexPathLocal;


        /// <summary>
        /// The getter hands out the live mirror list. The setter replaces every engine layer: it
        /// empties the engine, the mirror, the list and the panel, then appends each given
        /// parameter to all three in the order given.
        /// </summary>
        public List<EDITOR_CLOUD_PARAM> EditorCloudParam
        {
            get { return m_editorCloudParamList; }
            set
            {
                DeleteAllCloudParameters();

                foreach(EDITOR_CLOUD_PARAM cloudParam in value)
                {
                    // Here the row text is the return value of GetNameFromPath. Elsewhere the code
                    // calls it first and then reads strName.
                    listBox_Cloud.Items.Add(cloudParam.GetNameFromPath());
                    AddCloudByParameter(cloudParam);
                    m_editorCloudParamList.Add(cloudParam);
                }

                if (listBox_Cloud.Items.Count > 0)
                {
                    // SetSelected raises SelectedIndexChanged, which fills the panel from the
                    // first layer. EnablePanel then turns back on the controls that ClearPanel
                    // turned off.
                    listBox_Cloud.SetSelected(0, true);
                    EnablePanel();
                }
            }
        }

        public string SaveParamToJson()
        {
            return "";
        }

        /// <summary>
        /// A null string leaves everything unchanged. Otherwise all current layers are removed, and
        /// each deserialized CLOUD_PARAM is copied field by field into an EDITOR_CLOUD_PARAM, then
        /// appended to the list, the engine and the mirror in that order.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            if(json == null)
                return;

            // Clearing happens before the JSON is parsed, so the engine is empty from this point
            // on whatever the input holds.
            DeleteAllCloudParameters();

            List<CLOUD_PARAM> paramList = JsonConvert.DeserializeObject<List<CLOUD_PARAM>>(json);
            foreach (CLOUD_PARAM cloudParam in paramList)
            {
                EDITOR_CLOUD_PARAM param = new EDITOR_CLOUD_PARAM();
                param.colorMapPath = cloudParam.strColorMapPath;
                param.blendColorMapPath = cloudParam.strBlendColorMapPath;
                param.maskMapPath = cloudParam.strMaskMapPath;
                param.height = cloudParam.fHeight;
                param.speed = cloudParam.fSpeed;
                param.angle = cloudParam.fAngle;
                param.size = cloudParam.fSize;
                param.uvRepeat = cloudParam.fUVRepeat;
                param.visibility = cloudParam.fVisibility;
                param.alphaRef = cloudParam.fAlphaRef;
                param.blendTexRatio = cloudParam.fBlendTexRatio;
                // The JSON keeps both colours as integers, and Int2Color turns them into the
                // parameter's colour type. SetupParametersToPanelByIndex reverses this with
                // Color2Int.
                param.diffuseColor = KEnvTypeUtil.Int2Color(cloudParam.nDiffuseColor);
                param.ambientColor = KEnvTypeUtil.Int2Color(cloudParam.nAmbientColor);
                // Copied unchanged. The panel shows the box checked only when this value is
                // exactly 1.
                param.enableControlColor = cloudParam.bEnableControlColor;
                param.texFactor = cloudParam.fTexFactor;

                listBox_Cloud.Items.Add(param.GetNameFromPath());
                AddCloudByParameter(param);
                m_editorCloudParamList.Add(param);
            }

            if (listBox_Cloud.Items.Count > 0)
            {
                listBox_Cloud.SetSelected(0, true);
                EnablePanel();
            }
        }

        /// <summary>
        /// InitializeComponent must run before GetAllCloudParameters, because loading fills
        /// listBox_Cloud and the panel controls that it creates.
        /// </summary>
        public DynamicCloudForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            InitializeComponent();
            GetAllCloudParameters();
        }

        /// <summary>
        /// Rebuilds the list and the mirror from the engine, keeping the selected index when that
        /// layer still exists.
        /// </summary>
        public void ReFreshView()
        {
            GetAllCloudParameters();
        }

        /// <summary>
        /// Events this form raised itself are ignored, so its own edits don't trigger a reload.
        /// Only ReFreshData reloads from the engine.
        /// </summary>
        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            if (pSender == this)
                return;

            if (e.EventId == EnvironmentEventEventId.ReFreshData)
            {
                GetAllCloudParameters();
            }
        }

        /// <summary>
        /// Turns the editing controls back on after ClearPanel. Whether the colour buttons should
        /// be usable is also decided per layer in SetupParametersToPanelByIndex and the checkbox
        /// handler.
        /// </summary>
        private void EnablePanel()
        {
            listBox_Cloud.Enabled = true;
            button_AddCloud.Enabled = true;
            button_DeleteCloud.Enabled = true;

            button_CloudTexPath.Enabled = true;
            button_BlendTexPath.Enabled = true;
            button_ClearBlendTexPath.Enabled = true;
            button_MaskTexPath.Enabled = true;
            button_CloudTexPathLocal.Enabled = true;
            button_BlendTexPathLocal.Enabled = true;
            button_MaskTexPathLocal.Enabled = true;

            numericUpDown_Height.Enabled = true;
            numericUpDown_Speed.Enabled = true;
            numericUpDown_Size.Enabled = true;
            numericUpDown_TexFactor.Enabled = true;
            numericUpDown_Repetition.Enabled = true;
            numericUpDown_Visibility.Enabled = true;
            numericUpDown_AlphaRef.Enabled = true;
            numericUpDown_Angle.Enabled = true;
            numericUpDown_BlendTexRatio.Enabled = true;

            button_DiffuseColor.Enabled = true;
            button_AmbientColor.Enabled = true;
            checkBox_EnableColorCtrl.Enabled = true;
        }

        /// <summary>
        /// Resets the shown values to zero or empty and disables the editing controls. Every caller
        /// empties listBox_Cloud first, so the ValueChanged and CheckedChanged events raised by
        /// zeroing return at their SelectedIndex &lt; 0 check and write nothing to the engine.
        /// </summary>
        private void ClearPanel()
        {
            textBoxX_CloudTex.Text = "";
            textBoxX_BlendTexPath.Text = "";
            textBoxX_MaskTexPath.Text = "";

            button_CloudTexPath.BackColor = Color.FromArgb(0);
            button_CloudTexPath.BackColor = Color.FromArgb(0);

            numericUpDown_Height.Value = 0;
            numericUpDown_Speed.Value = 0;
            numericUpDown_Size.Value = 0;
            numericUpDown_TexFactor.Value = 0;
            numericUpDown_Repetition.Value = 0;
            numericUpDown_Visibility.Value = 0;
            numericUpDown_AlphaRef.Value = 0;
            numericUpDown_Angle.Value = 0;
            numericUpDown_BlendTexRatio.Value = 0;

            checkBox_EnableColorCtrl.Checked = false;

            listBox_Cloud.Enabled                           = false;
            textBoxX_CloudTex.Enabled                       = false;
            textBoxX_BlendTexPath.Enabled                   = false;
            button_DeleteCloud.Enabled                      = false;
            button_ClearBlendTexPath.Enabled                = false;
            button_CloudTexPath.Enabled                     = false;
            button_BlendTexPath.Enabled                     = false;
            button_MaskTexPath.Enabled                      = false;
            button_CloudTexPathLocal.Enabled                = false;
            button_BlendTexPathLocal.Enabled                = false;
            button_MaskTexPathLocal.Enabled                 = false;

            numericUpDown_Height.Enabled                    = false;
            numericUpDown_Speed.Enabled                     = false;
            numericUpDown_Size.Enabled                      = false;
            numericUpDown_TexFactor.Enabled                 = false;
            numericUpDown_Repetition.Enabled                = false;
            numericUpDown_Visibility.Enabled                = false;
            numericUpDown_AlphaRef.Enabled                  = false;
            numericUpDown_Angle.Enabled                     = false;
            numericUpDown_BlendTexRatio.Enabled             = false;

            button_DiffuseColor.Enabled                     = false;
            button_AmbientColor.Enabled                     = false;
            checkBox_EnableColorCtrl.Enabled                = false;
        }

        /// <summary>
        /// Loads layer nIndex from the mirror into the controls. Floats are cast to decimal, and
        /// setting a NumericUpDown Value outside its Minimum or Maximum throws
        /// ArgumentOutOfRangeException. Setting values raises the ValueChanged handlers, so a
        /// caller that doesn't want them written back must set m_bIsChangingSelectedIndex around
        /// this call, as the selection handler does.
        /// </summary>
        private void SetupParametersToPanelByIndex(int nIndex)
        {
            EDITOR_CLOUD_PARAM param  = GetEditorCloudParameter(nIndex);
            textBoxX_CloudTex.Text = param.colorMapPath;
            textBoxX_BlendTexPath.Text = param.blendColorMapPath;
            textBoxX_MaskTexPath.Text = param.maskMapPath;
            numericUpDown_Height.Value = (decimal)param.height;
            numericUpDown_Speed.Value = (decimal)param.speed;
            numericUpDown_Size.Value = (decimal)param.size;
            numericUpDown_TexFactor.Value = (decimal)param.texFactor;
            numericUpDown_Visibility.Value = (decimal)param.visibility;
            numericUpDown_Repetition.Value = (decimal)param.uvRepeat;
            numericUpDown_AlphaRef.Value = (decimal)param.alphaRef;
            numericUpDown_Angle.Value = (decimal)param.angle;
            numericUpDown_BlendTexRatio.Value = (decimal)param.blendTexRatio;
            // The colours go through Color2Int and Color.FromArgb, so the button shows the stored
            // ARGB value.
            button_DiffuseColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(param.diffuseColor));
            button_AmbientColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(param.ambientColor));
            // Only the value 1 counts as enabled, so any other stored number shows unchecked. The
            // colour buttons then follow the checkbox.
            checkBox_EnableColorCtrl.Checked = param.enableControlColor == 1 ? true : false;
            if (checkBox_EnableColorCtrl.Checked)
            {
                button_DiffuseColor.Enabled = true;
                button_AmbientColor.Enabled = true;
            }
            else
            {
                button_DiffuseColor.Enabled = false;
                button_AmbientColor.Enabled = false;
            }
        }

        private void GetAllCloudParameters()
        {
            // The selection is read before the list is cleared so the same layer index is
            // reselected after reloading from the engine, or the last layer if fewer remain.
            // With no earlier selection the first layer is used.
            int nSelectedIndex = listBox_Cloud.SelectedIndex;

            // The count is read once, and each index below it is queried in turn.
            uint nCloudCount = m_environment.GetCloudCount();

            if (listBox_Cloud.Items.Count > 0)
                listBox_Cloud.Items.Clear();
            m_editorCloudParamList.Clear();

            // Each layer's description is read from the engine by index and converted to the
            // editor form. Its name is appended as a row, and the parameter is added to the mirror
            // in the same position.
            for (uint i = 0; i < nCloudCount; ++i)
            {
                EnvCloudDescCLR desc = new EnvCloudDescCLR();
                // desc is passed by ref, so the engine fills it with layer i.
                m_environment.GetCloudParameters(ref desc, i);
                EDITOR_CLOUD_PARAM editorParam = KEnvTypeUtil.CloudParam2Editor(desc);
                // Fills strName, which the next line uses as the row text.
                editorParam.GetNameFromPath();
                listBox_Cloud.Items.Add(editorParam.strName);
                m_editorCloudParamList.Add(editorParam);
            }

            if (nCloudCount > 0)
            {
                // Example: if row 4 was selected and the engine now has 3 layers, Min(4, 2)
                // selects row 2. With no earlier selection (-1) row 0 is used.
                nSelectedIndex = nSelectedIndex >= 0 ? Math.Min(nSelectedIndex, (int)nCloudCount - 1) : 0;
                // SetSelected raises SelectedIndexChanged, which fills the panel with the loading
                // flag set. The next line then fills it again from the same layer.
                listBox_Cloud.SetSelected(nSelectedIndex, true);
                SetupParametersToPanelByIndex(nSelectedIndex);
                EnablePanel();
            }
            else
            {
                ClearPanel();
            }
        }

        /// <summary>
        /// Deletes index 0 once per layer: each deletion moves the remaining layers down by one, so
        /// removing the first entry n times empties the engine. For 3 layers, DeleteCloud(0) runs
        /// three times. The loop variable only counts.
        /// </summary>
        private void DeleteAllCloudParameters()
        {
            uint nCloudCount = m_environment.GetCloudCount();
            for (uint i = nCloudCount; i > 0; --i)
            {
                m_environment.DeleteCloud(0);
            }

            m_editorCloudParamList.Clear();
            listBox_Cloud.Items.Clear();

            ClearPanel();
        }

        /// <summary>
        /// Converts the editor parameter to the engine's description type and appends it as the new
        /// last layer.
        /// </summary>
        private void AddCloudByParameter(EDITOR_CLOUD_PARAM parameter)
        {
            EnvCloudDescCLR desc = KEnvTypeUtil.Editor2CloudParam(parameter);
            m_environment.AddCloud(desc);
        }

        /// <summary>
        /// Inserts before engine index uIndex, moving later layers up by one, to match a list-box
        /// Insert at the same position.
        /// </summary>
        private void InsertCloudByParameter(uint uIndex, EDITOR_CLOUD_PARAM parameter)
        {
            EnvCloudDescCLR desc = KEnvTypeUtil.Editor2CloudParam(parameter);
            m_environment.InsertCloud(uIndex, desc);
        }

        /// <summary>
        /// Overwrites engine layer uIndex with the whole parameter. Every single-field edit in this
        /// form goes through here, so every field is resent each time.
        /// </summary>
        private void SetCloudByParameter(uint uIndex, EDITOR_CLOUD_PARAM parameter)
        {
            EnvCloudDescCLR desc = KEnvTypeUtil.Editor2CloudParam(parameter);
            m_environment.SetCloudParameters(desc, uIndex);
        }

        /// <summary>
        /// A plain List indexer, so an index outside 0..Count-1 throws. Callers guard with
        /// SelectedIndex &gt;= 0 or with a check against the mirror's Count.
        /// </summary>
        private EDITOR_CLOUD_PARAM GetEditorCloudParameter(int nIndex)
        {
            return m_editorCloudParamList[nIndex];
        }

        /// <summary>
        /// Replaces only the mirror entry. Callers pair it with SetCloudByParameter so the engine
        /// holds the same values.
        /// </summary>
        private void SetEditorCloudParameter(int nIndex, EDITOR_CLOUD_PARAM parameter)
        {
            m_editorCloudParamList[nIndex] = parameter;
        }

        /// <summary>
        /// Passes the CLOUD_PARAM fields one by one. Note that the mask path comes before the blend
        /// path in this argument list.
        /// </summary>
        private void AddCloudByParameter(CLOUD_PARAM parameter)
        {
            m_environment.AddCloud(parameter.strColorMapPath, parameter.strMaskMapPath, parameter.strBlendColorMapPath, parameter.fHeight, parameter.fSpeed, parameter.fAngle, parameter.fSize, parameter.fUVRepeat, parameter.fVisibility, parameter.fAlphaRef, parameter.fBlendTexRatio, parameter.nDiffuseColor, parameter.nAmbientColor, parameter.bEnableControlColor, parameter.fTexFactor);
        }

        private void InsertCloudByParameter(uint uIndex, CLOUD_PARAM parameter)
        {
            // Same argument order as AddCloud, with the target index in front.
            m_environment.InsertCloud(uIndex, parameter.strColorMapPath, parameter.strMaskMapPath, parameter.strBlendColorMapPath, parameter.fHeight, parameter.fSpeed, parameter.fAngle, parameter.fSize, parameter.fUVRepeat, parameter.fVisibility, parameter.fAlphaRef, parameter.fBlendTexRatio, parameter.nDiffuseColor, parameter.nAmbientColor, parameter.bEnableControlColor, parameter.fTexFactor);
        }

        private void SetCloudByParameter(uint uIndex, CLOUD_PARAM parameter)
        {
            // Here the layer index is the last argument, unlike InsertCloud where it comes first.
            m_environment.SetCloudParameters(parameter.strColorMapPath, parameter.strMaskMapPath, parameter.strBlendColorMapPath, parameter.fHeight, parameter.fSpeed, parameter.fAngle, parameter.fSize, parameter.fUVRepeat, parameter.fVisibility, parameter.fAlphaRef, parameter.fBlendTexRatio, parameter.nDiffuseColor, parameter.nAmbientColor, parameter.bEnableControlColor, parameter.fTexFactor, uIndex);
        }

        /// <summary>
        /// Owner-drawn row painting, which DrawMode.OwnerDrawVariable in InitializeComponent
        /// requires. It draws the background, the focus rectangle and the text, plus a red
        /// insertion line on the drag target row when a target change is pending.
        /// </summary>
        private void listBox_Cloud_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            e.DrawFocusRectangle();

            // Once the cursor has left the list, the target is dropped. No line is drawn, and a
            // later DragDrop returns at its m_nCurrIndex < 0 check.
            if (m_bIsOutOfRegion)
            {
                m_nCurrIndex = -1;
            }

            // The line is drawn once per target change. Clearing the flag here means DragOver must
            // set it again before the line reappears.
            if (m_bIndexChanged && m_nCurrIndex == e.Index)
            {
                m_bIndexChanged = false;

                // Below the last row the line sits on the row's bottom edge (append). Otherwise it
                // sits on the top edge, meaning insertion before this row.
                if (m_bIsUnderButtom)
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2.0f), new Point(e.Bounds.X, e.Bounds.Bottom - 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Bottom - 1));
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2.0f), new Point(e.Bounds.X, e.Bounds.Y + 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 1));
                }
            }

            StringFormat SF = StringFormat.GenericDefault;
            // Centres the text vertically within the row bounds that MeasureItem sized.
            SF.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, SF);
        }

        /// <summary>
        /// Only a left press while a row is selected arms a drag. The drag fields are reset so that
        /// state left over from an earlier drag can't draw a line or choose a target.
        /// </summary>
        private void listBox_Cloud_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            if (listBox.SelectedItem == null)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_nCurrIndex = -1;
                m_bIndexChanged = false;
                m_bIsOutOfRegion = false;
                m_bIsUnderButtom = false;

                m_bNeedStartDragDrop = true;
                m_DragStartPoint.X = e.X;
                m_DragStartPoint.Y = e.Y;

                m_nSrcIndex = listBox.SelectedIndex;
            }
        }

        private void listBox_Cloud_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            if (m_bNeedStartDragDrop)
            {
                // Any movement of one pixel or more starts the drag, because there is no threshold
                // beyond a nonzero difference.
                if (Math.Abs(m_DragStartPoint.X - e.X) > 0 || Math.Abs(m_DragStartPoint.Y - e.Y) > 0)
                {
                    if (m_nSrcIndex != -1 && m_nSrcIndex != listBox.SelectedIndex)
                        listBox.SelectedIndex = m_nSrcIndex;

                    // The flag is cleared before DoDragDrop so that mouse moves after the drag
                    // ends can't start another one.
                    m_bNeedStartDragDrop = false;
                    // DoDragDrop runs the drag loop and returns after the drop or cancel.
                    // DragOver, DragLeave and DragDrop handle the rest.
                    listBox.DoDragDrop(listBox.SelectedItem, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Moves the selected layer to the drop target in the list box, the mirror and the engine
        /// together, then selects it at its new position.
        /// </summary>
        private void listBox_Cloud_DragDrop(object sender, DragEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            if (m_nCurrIndex < 0)
                return;

            // Skips drops that wouldn't change the order: onto the dragged row itself, or onto the
            // row just below it unless appending. Example: dragging row 2 onto row 3's top line
            // would reinsert it between rows 2 and 3, where it already is.
            if (listBox.SelectedIndex == m_nCurrIndex || (listBox.SelectedIndex == m_nCurrIndex - 1 && !m_bIsUnderButtom))
            {
                listBox.Invalidate(listBox.GetItemRectangle(m_nCurrIndex));
                m_nCurrIndex = -1;
                return;
            }

            // The item is removed first at its source index in all three stores, then reinserted.
            // The row text and the parameter are kept aside so the same objects are reinserted.
            int nSelectedIndex = listBox.SelectedIndex;
            object srcObj = listBox.Items[nSelectedIndex];
            m_nSrcIndex = -1;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nSelectedIndex);

            listBox.Items.RemoveAt(nSelectedIndex);
            m_editorCloudParamList.RemoveAt(nSelectedIndex);
            m_environment.DeleteCloud((uint)nSelectedIndex);

            // Below the last row the layer is appended to the end of all three stores. With n
            // rows, m_nCurrIndex is n-1, and after the remove and append the moved row is again at
            // n-1.
            if (m_bIsUnderButtom)
            {
                listBox.Items.Add(srcObj);
                m_editorCloudParamList.Add(parameter);
                AddCloudByParameter(parameter);
            }
            else
            {
                // Removing a row above the target moves the target up by one, so the index is
                // decremented. Example: moving row 1 before row 4 inserts at 3 after the removal,
                // which lands it between the old rows 3 and 4.
                if (m_nCurrIndex > nSelectedIndex)
                {
                    m_nCurrIndex--;
                    listBox.Items.Insert(m_nCurrIndex, srcObj);
                    m_editorCloudParamList.Insert(m_nCurrIndex, parameter);
                    InsertCloudByParameter((uint)m_nCurrIndex, parameter);
                }
                else
                {
                    listBox.Items.Insert(m_nCurrIndex, srcObj);
                    m_editorCloudParamList.Insert(m_nCurrIndex, parameter);
                    InsertCloudByParameter((uint)m_nCurrIndex, parameter);
                }
            }

            // Selecting the moved row raises SelectedIndexChanged, which fills the panel.
            // Invalidating its rectangle removes the insertion line.
            listBox.SelectedIndex = m_nCurrIndex;
            listBox.Invalidate(listBox.GetItemRectangle(m_nCurrIndex));
            m_nCurrIndex = -1;
        }

        /// <summary>
        /// Marks the cursor as outside and repaints the old target row. DrawItem then forgets the
        /// target, so the line disappears and a drop does nothing.
        /// </summary>
        private void listBox_Cloud_DragLeave(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            m_bIsOutOfRegion = true;

            if (m_nCurrIndex >= 0)
            {
                listBox.Invalidate(listBox.GetItemRectangle(m_nCurrIndex));
            }
        }

        /// <summary>
        /// Runs repeatedly while dragging over the list. It keeps the effect at Move, finds the row
        /// under the cursor and, when that row or the below-last state changes, repaints the old
        /// and new rows so the insertion line follows the cursor.
        /// </summary>
        private void listBox_Cloud_DragOver(object sender, DragEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            e.Effect = DragDropEffects.Move;

            // DragEventArgs gives screen coordinates, and IndexFromPoint needs client coordinates.
            Point myPoint = listBox.PointToClient(new Point(e.X, e.Y));

            int nCurrIndex = listBox.IndexFromPoint(myPoint);
            if (nCurrIndex < 0)
            {
                m_bIsOutOfRegion = true;
                return;
            }
            else
            {
                m_bIsOutOfRegion = false;
            }

            Rectangle currRect = listBox.GetItemRectangle(nCurrIndex);

            // Only the last row can switch into the below-last state. Each switch sets
            // m_bIndexChanged, so the line moves between that row's top and bottom edges.
            if (nCurrIndex == listBox.Items.Count - 1)
            {
                if (currRect.Bottom < myPoint.Y)
                {
                    if (m_bIsUnderButtom == false)
                    {
                        m_bIsUnderButtom = true;
                        m_bIndexChanged = true;
                    }
                }
                else
                {
                    if (m_bIsUnderButtom == true)
                    {
                        m_bIsUnderButtom = false;
                        m_bIndexChanged = true;
                    }
                }
            }
            else
            {
                m_bIsUnderButtom = false;
            }

            // Nothing changed since the last call, so the repaint is skipped, which avoids
            // redrawing on every repeated DragOver.
            if (m_nCurrIndex == nCurrIndex && m_bIndexChanged == false)
                return;

            m_bIndexChanged = true;

            // The old target is repainted to erase its line and the new one to draw it. The target
            // index is stored only after both are invalidated.
            if (m_nCurrIndex >= 0)
                listBox.Invalidate(listBox.GetItemRectangle(m_nCurrIndex));

            listBox.Invalidate(currRect);
            m_nCurrIndex = nCurrIndex;
        }

        /// <summary>
        /// Sizes each row to its measured text, rounded up; for example a width of 120.3 becomes
        /// 121. HorizontalExtent grows to the widest row seen. With a single row it is reset to
        /// that row's width, and button_DeleteCloud sets it back to 0 after a removal.
        /// </summary>
        private void listBox_Cloud_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (e.Index >= listBox.Items.Count)
                return;

            SizeF size = e.Graphics.MeasureString(listBox.Items[e.Index].ToString(), listBox.Font);
            e.ItemWidth = (int)Math.Ceiling(size.Width);
            e.ItemHeight = (int)Math.Ceiling(size.Height);  

            if (listBox.Items.Count == 1)
            {
                listBox.HorizontalExtent = e.ItemWidth;
            }

            if (e.ItemWidth > listBox.HorizontalExtent)
            {
                listBox.HorizontalExtent = e.ItemWidth;
            }
        }

        /// <summary>
        /// An empty list and a cleared selection are ignored. Otherwise the panel is filled from
        /// the mirror with the loading flag raised, so the value handlers don't send the same
        /// values back to the engine.
        /// </summary>
        private void listBox_Cloud_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (listBox.Items.Count == 0)
                return;

            if (listBox.SelectedIndex >= 0)
            {
                m_bIsChangingSelectedIndex = true;
                SetupParametersToPanelByIndex(listBox.SelectedIndex);
                m_bIsChangingSelectedIndex = false;
            }
        }

        /// <summary>
        /// Appends a default layer to the engine, the mirror and the list, in that order. The panel
        /// is re-enabled first when the list was empty, since ClearPanel had disabled it. Selecting
        /// the new last row fills the panel through SelectedIndexChanged.
        /// </summary>
        private void button_AddCloud_Click(object sender, EventArgs e)
        {
            if (listBox_Cloud.Items.Count == 0)
                EnablePanel();

            EDITOR_CLOUD_PARAM parameter = new EDITOR_CLOUD_PARAM("cloud", @"\data\public\Cloud\cloud.tga", @"\data\public\Cloud\mask.dds", @"", 80000.0f, 0.03f, 0.0f, 500000.0f, 3.0f, 1.0f, 0.5f, 0.0f, null, null, 0, 1.0f);
            AddCloudByParameter(parameter);
            m_editorCloudParamList.Add(parameter);
            listBox_Cloud.Items.Add("cloud");
            listBox_Cloud.SetSelected(listBox_Cloud.Items.Count-1, true);
        }

        /// <summary>
        /// Removes the selected layer at the same index from the engine, the mirror and the list.
        /// The selection then moves to the row that took its place, or to the new last row.
        /// Example: with 3 rows, deleting row 2 selects row 1, and deleting row 0 selects the old
        /// row 1, now at 0. An empty list clears the panel.
        /// </summary>
        private void button_DeleteCloud_Click(object sender, EventArgs e)
        {
            if (listBox_Cloud.SelectedIndex < 0)
                return;

            int nIndex = listBox_Cloud.SelectedIndex;

            m_environment.DeleteCloud((uint)nIndex);
            m_editorCloudParamList.RemoveAt(nIndex);
            listBox_Cloud.Items.RemoveAt(nIndex);

            if (nIndex < listBox_Cloud.Items.Count)
            {
                listBox_Cloud.SetSelected(nIndex, true);
            }
            else
            {
                if (listBox_Cloud.Items.Count == 0)
                {
                    ClearPanel();
                }
                else
                {
                    listBox_Cloud.SetSelected(listBox_Cloud.Items.Count-1, true);
                }
            }

            listBox_Cloud.HorizontalExtent = 0;
            listBox_Cloud.Refresh();
        }

        /// <summary>
        /// Builds a folder-type pack that holds the two packs found by shell path as children. The
        /// texture browsers use it as their root, so both sources appear under one tree.
        /// </summary>
        private ResourcePack.KResourcePack GetCloudTextureResourcePack()
        {
            // 获得官方资源
            ResourcePack.KResourcePack officialCloudTextureResPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理\场景纹理\云层");
            // 获得自定义资源
            ResourcePack.KResourcePack customCloudTextureResPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源");

            // 整合到一起
            ResourcePack.KResourcePack tempCloudTextureResUnit = new KResourcePack()
            {
                ResourceType = ResourcePack.ResourceType.ERT_Folder
            };

            tempCloudTextureResUnit.AddResourcePack(officialCloudTextureResPack);
            tempCloudTextureResUnit.AddResourcePack(customCloudTextureResPack);
            return tempCloudTextureResUnit;
        }

        /// <summary>
        /// Opens a modeless texture browser for the selected layer's colour map. The layer index is
        /// stored so that later preview and close events edit that layer even if the selection
        /// changes while the browser is open.
        /// </summary>
        private void button_CloudTexPath_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            m_nResourceBrowserIndex = nIndex;

            EDITOR_CLOUD_PARAM param = GetEditorCloudParameter(nIndex);

            string colorMapPath = param.colorMapPath;
            colorMapPath = colorMapPath.Trim();

            ResourcePack.KResourcePack tempCloudTextureResUnit = GetCloudTextureResourcePack();
           
            // A path that isn't a known resource still gets a KResourceInfo carrying that path, so
            // the browser has an old value to restore on cancel.
            ResourcePack.KResourceInfo resInfo = ResourceHelper.Instance.GetResource(colorMapPath);
            if (resInfo == null)
            {
                resInfo = new KResourceInfo();
                resInfo.Path = colorMapPath;
            }

            TextureBrowser textureBrowser = new TextureBrowser();

            textureBrowser.Init(tempCloudTextureResUnit, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            // Old and selected start as the same object. The closing handler picks one of them
            // depending on the dialog result.
            textureBrowser.OldResourceInfo = resInfo;
            textureBrowser.SelectResourceInfo = resInfo;

            textureBrowser.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterSelectChangeEvent_ColorMapPath);
            textureBrowser.FormClosing += new FormClosingEventHandler(FormClosing_ColorMapPath);

            textureBrowser.Text = textureBrowser.Text + @"--" + labelX_CloudTex.Text;
            // Show with an owner keeps the browser above this form without blocking it.
            textureBrowser.Show(this);
        }

        /// <summary>
        /// Live preview: each selection in the browser is sent to the engine straight away. The
        /// list row and the text box are updated only when the browser closes.
        /// </summary>
        private void AfterSelectChangeEvent_ColorMapPath(object sender, ResourceSelectChangeEventArgs e)
        {
            int nIndex = m_nResourceBrowserIndex;

            // Non-resource values and a layer removed since the browser opened are ignored.
            if (e.NewValue == null || nIndex >= m_editorCloudParamList.Count)
                return;

            KResourceInfo resInfo = e.NewValue as KResourceInfo;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
            parameter.colorMapPath = resInfo.Path;
            SetCloudByParameter((uint)nIndex, parameter);
        }

        /// <summary>
        /// Commits the picked path on OK. Any other result restores the path from when the browser
        /// opened, which undoes the preview in the engine. The mirror, the engine, the row name
        /// and, if the layer is still selected, the text box all take the final path.
        /// </summary>
        private void FormClosing_ColorMapPath(object sender, FormClosingEventArgs e)
        {
            int nIndex = m_nResourceBrowserIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            TextureBrowser textureBrowser = sender as TextureBrowser;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            if (textureBrowser.DialogResult == DialogResult.OK)
            {
                parameter.colorMapPath = textureBrowser.SelectResourceInfo.Path;
            }
            else
            {
                parameter.colorMapPath = textureBrowser.OldResourceInfo.Path;
            }
            SetEditorCloudParameter(nIndex, parameter);
            SetCloudByParameter((uint)nIndex, parameter);

            parameter.GetNameFromPath();
            // Only the colour map handlers rename the list row. Blend and mask changes leave the
            // row text as it is.
            listBox_Cloud.Items[nIndex] = parameter.strName;
            if (nIndex == listBox_Cloud.SelectedIndex)
                textBoxX_CloudTex.Text = parameter.colorMapPath;

            // Clearing the flag here lets a texture browser or a local-file button be used again.
            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Same flow as the colour map browser, for the blend texture path of the selected layer.
        /// </summary>
        private void button_BlendTexPath_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;


            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            m_nResourceBrowserIndex = nIndex;

            EDITOR_CLOUD_PARAM param = GetEditorCloudParameter(nIndex);

            string blendColorMapPath = param.blendColorMapPath;
            blendColorMapPath = blendColorMapPath.Trim();

            ResourcePack.KResourcePack tempCloudTextureResUnit = GetCloudTextureResourcePack();

            ResourcePack.KResourceInfo resInfo = ResourceHelper.Instance.GetResource(blendColorMapPath);
            if (resInfo == null)
            {
                resInfo = new KResourceInfo();
                resInfo.Path = blendColorMapPath;
            }

            TextureBrowser textureBrowser = new TextureBrowser();

            textureBrowser.Init(tempCloudTextureResUnit, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            textureBrowser.OldResourceInfo = resInfo;
            textureBrowser.SelectResourceInfo = resInfo;

            textureBrowser.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterSelectChangeEvent_BlendColorMapPath);
            textureBrowser.FormClosing += new FormClosingEventHandler(FormClosing_BlendColorMapPath);

            textureBrowser.Text = textureBrowser.Text + @"--" + labelX_BlendCloudTex.Text;
            textureBrowser.Show(this);
        }

        /// <summary>
        /// Preview for the blend texture: only the engine receives the picked path until the
        /// browser closes.
        /// </summary>
        private void AfterSelectChangeEvent_BlendColorMapPath(object sender, ResourceSelectChangeEventArgs e)
        {
            int nIndex = m_nResourceBrowserIndex;

            if (e.NewValue == null || nIndex >= m_editorCloudParamList.Count)
                return;

            KResourceInfo resInfo = e.NewValue as KResourceInfo;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
            parameter.blendColorMapPath = resInfo.Path;
            SetCloudByParameter((uint)nIndex, parameter);
        }

        /// <summary>
        /// Commits on OK or restores the opening path otherwise. The engine is set before the
        /// mirror here, and the row name is not touched.
        /// </summary>
        private void FormClosing_BlendColorMapPath(object sender, FormClosingEventArgs e)
        {
            int nIndex = m_nResourceBrowserIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            TextureBrowser textureBrowser = sender as TextureBrowser;

            if(textureBrowser.SelectResourceInfo == null)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            if (textureBrowser.DialogResult == DialogResult.OK)
            {
                parameter.blendColorMapPath = textureBrowser.SelectResourceInfo.Path;
            }
            else
            {
                parameter.blendColorMapPath = textureBrowser.OldResourceInfo.Path;
            }
            if (nIndex == listBox_Cloud.SelectedIndex)
                textBoxX_BlendTexPath.Text = parameter.blendColorMapPath;
            SetCloudByParameter((uint)nIndex, parameter);
            SetEditorCloudParameter(nIndex, parameter);

            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Sets the blend path to an empty string in the engine, the text box and the mirror. No
        /// browser is involved, so the busy flag isn't checked.
        /// </summary>
        private void button_ClearBlendTexPath_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
            parameter.blendColorMapPath = "";
            SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, parameter);
            textBoxX_BlendTexPath.Text = parameter.blendColorMapPath;
            SetEditorCloudParameter(nIndex, parameter);
        }

        /// <summary>
        /// Same flow as the colour map browser, for the alpha mask path of the selected layer.
        /// </summary>
        private void button_MaskTexPath_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;


            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            m_nResourceBrowserIndex = nIndex;

            EDITOR_CLOUD_PARAM param = GetEditorCloudParameter(nIndex);

            string maskMapPath = param.maskMapPath;
            maskMapPath = maskMapPath.Trim();

            ResourcePack.KResourcePack tempCloudTextureResUnit = GetCloudTextureResourcePack();

            ResourcePack.KResourceInfo resInfo = ResourceHelper.Instance.GetResource(maskMapPath);
            if (resInfo == null)
            {
                resInfo = new KResourceInfo();
                resInfo.Path = maskMapPath;
            }

            TextureBrowser textureBrowser = new TextureBrowser();

            textureBrowser.Init(tempCloudTextureResUnit, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            textureBrowser.OldResourceInfo = resInfo;
            textureBrowser.SelectResourceInfo = resInfo;

            textureBrowser.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterSelectChangeEvent_MaskMapPath);
            textureBrowser.FormClosing += new FormClosingEventHandler(FormClosing_MaskMapPath);

            textureBrowser.Text = textureBrowser.Text + @"--" + labelX_AlphaMask.Text;
            textureBrowser.Show(this);
        }

        /// <summary>
        /// Preview for the mask texture: only the engine receives the picked path until the browser
        /// closes.
        /// </summary>
        private void AfterSelectChangeEvent_MaskMapPath(object sender, ResourceSelectChangeEventArgs e)
        {
            int nIndex = m_nResourceBrowserIndex;

            if (e.NewValue == null || nIndex >= m_editorCloudParamList.Count)
                return;

            KResourceInfo resInfo = e.NewValue as KResourceInfo;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
            parameter.maskMapPath = resInfo.Path;
            SetCloudByParameter((uint)nIndex, parameter);
        }

        /// <summary>
        /// Commits on OK or restores the opening path otherwise, updating the text box only if this
        /// layer is still selected.
        /// </summary>
        private void FormClosing_MaskMapPath(object sender, FormClosingEventArgs e)
        {
            int nIndex = m_nResourceBrowserIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            TextureBrowser textureBrowser = sender as TextureBrowser;

            if (textureBrowser.SelectResourceInfo == null)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            if (textureBrowser.DialogResult == DialogResult.OK)
            {
                parameter.maskMapPath = textureBrowser.SelectResourceInfo.Path;
            }
            else
            {
                parameter.maskMapPath = textureBrowser.OldResourceInfo.Path;
            }
            if (nIndex == listBox_Cloud.SelectedIndex)
                textBoxX_MaskTexPath.Text = parameter.maskMapPath;
            SetCloudByParameter((uint)nIndex, parameter);
            SetEditorCloudParameter(nIndex, parameter);

            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Writes the new height into the selected layer, first to the engine and then to the
        /// mirror. The decimal-to-float cast keeps about seven significant digits; for example
        /// 123456789.12 becomes 123456792.
        /// </summary>
        private void numericUpDown_Height_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.height = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the speed field.
        /// </summary>
        private void numericUpDown_Speed_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.speed = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the size field.
        /// </summary>
        private void numericUpDown_Size_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.size = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the texture factor field.
        /// </summary>
        private void numericUpDown_TexFactor_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.texFactor = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the UV repeat field.
        /// </summary>
        private void numericUpDown_Repetition_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.uvRepeat = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the visibility field.
        /// </summary>
        private void numericUpDown_Visibility_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.visibility = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the alpha reference field.
        /// </summary>
        private void numericUpDown_AlphaRef_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.alphaRef = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the angle field.
        /// </summary>
        private void numericUpDown_Angle_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.angle = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Same pattern as height, for the blend texture ratio field.
        /// </summary>
        private void numericUpDown_BlendTexRatio_ValueChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            NumericUpDown parameter = (NumericUpDown)sender;
            EDITOR_CLOUD_PARAM CloudParam = GetEditorCloudParameter(nIndex);
            CloudParam.blendTexRatio = (float)parameter.Value;
            SetCloudByParameter((uint)nIndex, CloudParam);
            SetEditorCloudParameter(nIndex, CloudParam);
        }

        /// <summary>
        /// Opens a modeless colour picker seeded with the button's current colour as both old and
        /// new value. The layer index is stored so the preview and close events edit that layer.
        /// </summary>
        private void button_DiffuseColor_Click(object sender, EventArgs e)
        {
            if (listBox_Cloud.SelectedIndex < 0)
                return;

            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;
            m_nColorPickerIndex = listBox_Cloud.SelectedIndex;

            ColorPickerDialog colorPickerDialog = new ColorPickerDialog();
            colorPickerDialog.Text = colorPickerDialog.Text + @"--" + labelX_DiffuseColor.Text;
            colorPickerDialog.colorOld = button_DiffuseColor.BackColor;
            colorPickerDialog.colorNew = button_DiffuseColor.BackColor;
            // Called after both colours are set so the picker shows the seeded value.
            colorPickerDialog.updateValue();
            colorPickerDialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_MainColor);
            colorPickerDialog.FormClosing += new FormClosingEventHandler(FormClosing_MainColor);
            colorPickerDialog.Show(this);
        }

        /// <summary>
        /// Live preview: each picked colour goes to the engine only. The mirror and the button
        /// change when the picker closes.
        /// </summary>
        private void AfterChangeEvent_MainColor(object sender, ColorChangeEventArgs e)
        {
            int nIndex = m_nColorPickerIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            int nNewColor = e.NewColor.ToArgb();
            parameter.diffuseColor = KEnvTypeUtil.Int2Color(nNewColor);

            SetCloudByParameter((uint)nIndex, parameter);
        }

        /// <summary>
        /// Commits or restores the diffuse colour for the stored layer, then clears the shared
        /// picker flag so another picker can open.
        /// </summary>
        private void FormClosing_MainColor(object sender, FormClosingEventArgs e)
        {
            int nIndex = m_nColorPickerIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            try
            {
                ColorPickerDialog colorPickerDialog = sender as ColorPickerDialog;

                EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
                Color color;

                // The committed colour is the new colour on OK, otherwise the one from when the
                // picker opened. The engine, the list and, for the shown layer, the button take it.
                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    color = colorPickerDialog.colorNew;

                }
                else
                {
                    color = colorPickerDialog.colorOld;
                }
                if (nIndex == listBox_Cloud.SelectedIndex)
                    button_DiffuseColor.BackColor = color;
                // The Color is converted to an ARGB int and then through Int2Color, the same path
                // used when loading JSON.
                int nNewColor = color.ToArgb();
                parameter.diffuseColor = KEnvTypeUtil.Int2Color(nNewColor);

                SetEditorCloudParameter(nIndex, parameter);
                SetCloudByParameter((uint)nIndex, parameter);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {
            	
            }
        }

        /// <summary>
        /// Same as the diffuse button but for the ambient colour. It shares the busy flag, so
        /// neither picker opens while the other is shown.
        /// </summary>
        private void button_AmbientColor_Click(object sender, EventArgs e)
        {
            if (listBox_Cloud.SelectedIndex < 0)
                return;

            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;
            m_nColorPickerIndex = listBox_Cloud.SelectedIndex;

            ColorPickerDialog colorPickerDialog = new ColorPickerDialog();
            colorPickerDialog.Text = colorPickerDialog.Text + @"--" + labelX_AmbientColor.Text;
            colorPickerDialog.colorOld = button_AmbientColor.BackColor;
            colorPickerDialog.colorNew = button_AmbientColor.BackColor;
            colorPickerDialog.updateValue();
            colorPickerDialog.AfterColorChangeEvent += new ColorChangeEvent(AfterChangeEvent_SubColor);
            colorPickerDialog.FormClosing += new FormClosingEventHandler(FormClosing_SubColor);
            colorPickerDialog.Show(this);
        }

        /// <summary>
        /// Preview for the ambient colour: only the engine receives it until the picker closes.
        /// </summary>
        private void AfterChangeEvent_SubColor(object sender, ColorChangeEventArgs e)
        {
            int nIndex = m_nColorPickerIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            int nNewColor = e.NewColor.ToArgb();
            parameter.ambientColor = KEnvTypeUtil.Int2Color(nNewColor);

            SetCloudByParameter((uint)nIndex, parameter);
        }

        /// <summary>
        /// Commits the new ambient colour on OK or restores the old one otherwise, then clears the
        /// shared picker flag.
        /// </summary>
        private void FormClosing_SubColor(object sender, FormClosingEventArgs e)
        {
            int nIndex = m_nColorPickerIndex;
            if (nIndex >= m_editorCloudParamList.Count)
                return;

            try
            {
                ColorPickerDialog colorPickerDialog = sender as ColorPickerDialog;
                EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
                Color color;
                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    color = colorPickerDialog.colorNew;
                }
                else
                {
                    color = colorPickerDialog.colorOld;
                }

                if (nIndex == listBox_Cloud.SelectedIndex)
                    button_AmbientColor.BackColor = color;
                int nNewColor = color.ToArgb();
                parameter.ambientColor = KEnvTypeUtil.Int2Color(nNewColor);

                SetEditorCloudParameter(nIndex, parameter);
                SetCloudByParameter((uint)nIndex, parameter);

                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the checkbox as 1 or 0 and sends it to the engine. The colour buttons are usable
        /// only while it is checked. It is skipped while a selection change loads the panel.
        /// </summary>
        private void checkBox_EnableColorCtrl_CheckedChanged(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex)
                return;

            CheckBox checkBox = sender as CheckBox;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            parameter.enableControlColor = checkBox.Checked ? 1 : 0;
            SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, parameter);
            SetEditorCloudParameter(nIndex, parameter);

            if (checkBox.Checked)
            {
                button_DiffuseColor.Enabled = true;
                button_AmbientColor.Enabled = true;
            }
            else
            {
                button_DiffuseColor.Enabled = false;
                button_AmbientColor.Enabled = false;
            }
        }

        /// <summary>
        /// Picks a colour map from disk with a modal dialog. FilterIndex is 1-based, so 2
        /// preselects the second filter. Only files inside EditorLayer.WorkingDir are accepted; any
        /// other pick changes nothing.
        /// </summary>
        private void button_CloudTexPathLocal_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = @"打开-" + labelX_CloudTex.Text;
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strCloudTexturePath;
            openFileDialog.Filter = @"TGA|*.tga|DDS|*.dds|All files|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // The working directory prefix is cut off to get a path relative to it. Example:
                // with a working dir of C:\w and file C:\w\data\a.dds the stored path is
                // \data\a.dds. A file outside the working directory has no such prefix and is
                // not used.
                parameter.colorMapPath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                SetEditorCloudParameter(nIndex, parameter);
                SetCloudByParameter((uint)nIndex, parameter);

                parameter.GetNameFromPath();
                // The row name is rebuilt from the new colour map path, like the browser's closing
                // handler does.
                listBox_Cloud.Items[nIndex] = parameter.strName;
                textBoxX_CloudTex.Text = parameter.colorMapPath;
            }

            openFileDialog.Dispose();
        }

        /// <summary>
        /// Same as the colour map local pick, but for the blend path. The list row text is not
        /// changed.
        /// </summary>
        private void button_BlendTexPathLocal_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = @"打开-" + labelX_BlendCloudTex.Text;
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strCloudTexturePath;
            openFileDialog.Filter = @"TGA|*.tga|DDS|*.dds|All files(*.*)|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                parameter.blendColorMapPath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                SetEditorCloudParameter(nIndex, parameter);
                SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, parameter);
                textBoxX_BlendTexPath.Text = parameter.blendColorMapPath;
            }

            openFileDialog.Dispose();
        }

        /// <summary>
        /// Same as the colour map local pick, but for the mask path. The list row text is not
        /// changed.
        /// </summary>
        private void button_MaskTexPathLocal_Click(object sender, EventArgs e)
        {
            int nIndex = listBox_Cloud.SelectedIndex;
            if (nIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;

            EDITOR_CLOUD_PARAM parameter = GetEditorCloudParameter(nIndex);
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = @"打开-" + labelX_AlphaMask.Text;
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strCloudTexturePath;
            openFileDialog.Filter = @"TGA|*.tga|DDS|*.dds|All files(*.*)|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                parameter.maskMapPath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                SetEditorCloudParameter(nIndex, parameter);
                SetCloudByParameter((uint)nIndex, parameter);
                textBoxX_MaskTexPath.Text = parameter.maskMapPath;
            }

            openFileDialog.Dispose();
        }

        /// <summary>
        /// Disposes the designer container when it exists, then the form itself, which also
        /// disposes its child controls.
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
        /// Creates and lays out every control and wires each handler used above. AllowDrop and
        /// DrawMode.OwnerDrawVariable on listBox_Cloud are what make the drag reorder and the
        /// DrawItem and MeasureItem handlers run. ApplyResources loads text and layout from the
        /// form's resources. The BeginInit and EndInit pairs on the numeric controls defer checking
        /// Value against the limits until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicCloudForm));
            this.listBox_Cloud = new System.Windows.Forms.ListBox();
            this.button_AddCloud = new System.Windows.Forms.Button();
            this.button_DeleteCloud = new System.Windows.Forms.Button();
            this.labelX_CloudTex = new DevComponents.DotNetBar.LabelX();
            this.labelX_BlendCloudTex = new DevComponents.DotNetBar.LabelX();
            this.labelX_AlphaMask = new DevComponents.DotNetBar.LabelX();
            this.labelX_Height = new DevComponents.DotNetBar.LabelX();
            this.labelX_Speed = new DevComponents.DotNetBar.LabelX();
            this.labelX_Size = new DevComponents.DotNetBar.LabelX();
            this.labelX_TexFactor = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_CloudTex = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_BlendTexPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_MaskTexPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Speed = new System.Windows.Forms.NumericUpDown();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Size = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TexFactor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Repetition = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Visibility = new System.Windows.Forms.NumericUpDown();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX_DiffuseColor = new DevComponents.DotNetBar.LabelX();
            this.labelX_AmbientColor = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_AlphaRef = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Angle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlendTexRatio = new System.Windows.Forms.NumericUpDown();
            this.button_DiffuseColor = new System.Windows.Forms.Button();
            this.button_AmbientColor = new System.Windows.Forms.Button();
            this.checkBox_EnableColorCtrl = new System.Windows.Forms.CheckBox();
            this.button_CloudTexPath = new System.Windows.Forms.Button();
            this.button_BlendTexPath = new System.Windows.Forms.Button();
            this.button_MaskTexPath = new System.Windows.Forms.Button();
            this.button_ClearBlendTexPath = new System.Windows.Forms.Button();
            this.button_CloudTexPathLocal = new System.Windows.Forms.Button();
            this.button_BlendTexPathLocal = new System.Windows.Forms.Button();
            this.button_MaskTexPathLocal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Repetition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Visibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlphaRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendTexRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_Cloud
            // 
            this.listBox_Cloud.AllowDrop = true;
            this.listBox_Cloud.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.listBox_Cloud.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox_Cloud.ForeColor = System.Drawing.Color.Silver;
            this.listBox_Cloud.FormattingEnabled = true;
            resources.ApplyResources(this.listBox_Cloud, "listBox_Cloud");
            this.listBox_Cloud.Name = "listBox_Cloud";
            this.listBox_Cloud.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_Cloud_DrawItem);
            this.listBox_Cloud.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox_Cloud_MeasureItem);
            this.listBox_Cloud.SelectedIndexChanged += new System.EventHandler(this.listBox_Cloud_SelectedIndexChanged);
            this.listBox_Cloud.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_Cloud_DragDrop);
            this.listBox_Cloud.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_Cloud_DragOver);
            this.listBox_Cloud.DragLeave += new System.EventHandler(this.listBox_Cloud_DragLeave);
            this.listBox_Cloud.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_Cloud_MouseDown);
            this.listBox_Cloud.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_Cloud_MouseMove);
            // 
            // button_AddCloud
            // 
            this.button_AddCloud.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_AddCloud, "button_AddCloud");
            this.button_AddCloud.Name = "button_AddCloud";
            this.button_AddCloud.UseVisualStyleBackColor = true;
            this.button_AddCloud.Click += new System.EventHandler(this.button_AddCloud_Click);
            // 
            // button_DeleteCloud
            // 
            this.button_DeleteCloud.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_DeleteCloud, "button_DeleteCloud");
            this.button_DeleteCloud.Name = "button_DeleteCloud";
            this.button_DeleteCloud.UseVisualStyleBackColor = true;
            this.button_DeleteCloud.Click += new System.EventHandler(this.button_DeleteCloud_Click);
            // 
            // labelX_CloudTex
            // 
            this.labelX_CloudTex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_CloudTex.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_CloudTex, "labelX_CloudTex");
            this.labelX_CloudTex.Name = "labelX_CloudTex";
            // 
            // labelX_BlendCloudTex
            // 
            this.labelX_BlendCloudTex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_BlendCloudTex.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_BlendCloudTex, "labelX_BlendCloudTex");
            this.labelX_BlendCloudTex.Name = "labelX_BlendCloudTex";
            // 
            // labelX_AlphaMask
            // 
            this.labelX_AlphaMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_AlphaMask.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_AlphaMask, "labelX_AlphaMask");
            this.labelX_AlphaMask.Name = "labelX_AlphaMask";
            // 
            // labelX_Height
            // 
            this.labelX_Height.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Height.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Height, "labelX_Height");
            this.labelX_Height.Name = "labelX_Height";
            // 
            // labelX_Speed
            // 
            this.labelX_Speed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Speed.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Speed, "labelX_Speed");
            this.labelX_Speed.Name = "labelX_Speed";
            // 
            // labelX_Size
            // 
            this.labelX_Size.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Size.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Size, "labelX_Size");
            this.labelX_Size.Name = "labelX_Size";
            // 
            // labelX_TexFactor
            // 
            this.labelX_TexFactor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TexFactor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_TexFactor, "labelX_TexFactor");
            this.labelX_TexFactor.Name = "labelX_TexFactor";
            // 
            // textBoxX_CloudTex
            // 
            this.textBoxX_CloudTex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_CloudTex.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_CloudTex.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_CloudTex.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_CloudTex.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_CloudTex.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_CloudTex.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_CloudTex.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_CloudTex.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_CloudTex.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_CloudTex.Border.Class = "TextBoxBorder";
            this.textBoxX_CloudTex.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_CloudTex, "textBoxX_CloudTex");
            this.textBoxX_CloudTex.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_CloudTex.Name = "textBoxX_CloudTex";
            // 
            // textBoxX_BlendTexPath
            // 
            this.textBoxX_BlendTexPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_BlendTexPath.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_BlendTexPath.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_BlendTexPath.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_BlendTexPath.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_BlendTexPath.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_BlendTexPath.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_BlendTexPath.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_BlendTexPath.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_BlendTexPath.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_BlendTexPath.Border.Class = "TextBoxBorder";
            this.textBoxX_BlendTexPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_BlendTexPath, "textBoxX_BlendTexPath");
            this.textBoxX_BlendTexPath.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_BlendTexPath.Name = "textBoxX_BlendTexPath";
            // 
            // textBoxX_MaskTexPath
            // 
            this.textBoxX_MaskTexPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_MaskTexPath.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_MaskTexPath.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_MaskTexPath.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_MaskTexPath.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_MaskTexPath.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_MaskTexPath.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_MaskTexPath.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_MaskTexPath.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_MaskTexPath.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_MaskTexPath.Border.Class = "TextBoxBorder";
            this.textBoxX_MaskTexPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_MaskTexPath, "textBoxX_MaskTexPath");
            this.textBoxX_MaskTexPath.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_MaskTexPath.Name = "textBoxX_MaskTexPath";
            // 
            // numericUpDown_Height
            // 
            this.numericUpDown_Height.DecimalPlaces = 2;
            this.numericUpDown_Height.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericUpDown_Height, "numericUpDown_Height");
            this.numericUpDown_Height.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.ValueChanged += new System.EventHandler(this.numericUpDown_Height_ValueChanged);
            // 
            // numericUpDown_Speed
            // 
            this.numericUpDown_Speed.DecimalPlaces = 3;
            this.numericUpDown_Speed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Speed, "numericUpDown_Speed");
            this.numericUpDown_Speed.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown_Speed.Name = "numericUpDown_Speed";
            this.numericUpDown_Speed.ValueChanged += new System.EventHandler(this.numericUpDown_Speed_ValueChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // numericUpDown_Size
            // 
            this.numericUpDown_Size.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Size, "numericUpDown_Size");
            this.numericUpDown_Size.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Size.Name = "numericUpDown_Size";
            this.numericUpDown_Size.ValueChanged += new System.EventHandler(this.numericUpDown_Size_ValueChanged);
            // 
            // numericUpDown_TexFactor
            // 
            this.numericUpDown_TexFactor.DecimalPlaces = 2;
            this.numericUpDown_TexFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_TexFactor, "numericUpDown_TexFactor");
            this.numericUpDown_TexFactor.Name = "numericUpDown_TexFactor";
            this.numericUpDown_TexFactor.ValueChanged += new System.EventHandler(this.numericUpDown_TexFactor_ValueChanged);
            // 
            // numericUpDown_Repetition
            // 
            this.numericUpDown_Repetition.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Repetition, "numericUpDown_Repetition");
            this.numericUpDown_Repetition.Name = "numericUpDown_Repetition";
            this.numericUpDown_Repetition.ValueChanged += new System.EventHandler(this.numericUpDown_Repetition_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // numericUpDown_Visibility
            // 
            this.numericUpDown_Visibility.DecimalPlaces = 2;
            this.numericUpDown_Visibility.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Visibility, "numericUpDown_Visibility");
            this.numericUpDown_Visibility.Name = "numericUpDown_Visibility";
            this.numericUpDown_Visibility.ValueChanged += new System.EventHandler(this.numericUpDown_Visibility_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX_DiffuseColor
            // 
            this.labelX_DiffuseColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_DiffuseColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_DiffuseColor, "labelX_DiffuseColor");
            this.labelX_DiffuseColor.Name = "labelX_DiffuseColor";
            // 
            // labelX_AmbientColor
            // 
            this.labelX_AmbientColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_AmbientColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_AmbientColor, "labelX_AmbientColor");
            this.labelX_AmbientColor.Name = "labelX_AmbientColor";
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // numericUpDown_AlphaRef
            // 
            this.numericUpDown_AlphaRef.DecimalPlaces = 2;
            this.numericUpDown_AlphaRef.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_AlphaRef, "numericUpDown_AlphaRef");
            this.numericUpDown_AlphaRef.Name = "numericUpDown_AlphaRef";
            this.numericUpDown_AlphaRef.ValueChanged += new System.EventHandler(this.numericUpDown_AlphaRef_ValueChanged);
            // 
            // numericUpDown_Angle
            // 
            this.numericUpDown_Angle.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Angle, "numericUpDown_Angle");
            this.numericUpDown_Angle.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Angle.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_Angle.Name = "numericUpDown_Angle";
            this.numericUpDown_Angle.ValueChanged += new System.EventHandler(this.numericUpDown_Angle_ValueChanged);
            // 
            // numericUpDown_BlendTexRatio
            // 
            this.numericUpDown_BlendTexRatio.DecimalPlaces = 2;
            this.numericUpDown_BlendTexRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_BlendTexRatio, "numericUpDown_BlendTexRatio");
            this.numericUpDown_BlendTexRatio.Name = "numericUpDown_BlendTexRatio";
            this.numericUpDown_BlendTexRatio.ValueChanged += new System.EventHandler(this.numericUpDown_BlendTexRatio_ValueChanged);
            // 
            // button_DiffuseColor
            // 
            resources.ApplyResources(this.button_DiffuseColor, "button_DiffuseColor");
            this.button_DiffuseColor.Name = "button_DiffuseColor";
            this.button_DiffuseColor.UseVisualStyleBackColor = true;
            this.button_DiffuseColor.Click += new System.EventHandler(this.button_DiffuseColor_Click);
            // 
            // button_AmbientColor
            // 
            resources.ApplyResources(this.button_AmbientColor, "button_AmbientColor");
            this.button_AmbientColor.Name = "button_AmbientColor";
            this.button_AmbientColor.UseVisualStyleBackColor = true;
            this.button_AmbientColor.Click += new System.EventHandler(this.button_AmbientColor_Click);
            // 
            // checkBox_EnableColorCtrl
            // 
            resources.ApplyResources(this.checkBox_EnableColorCtrl, "checkBox_EnableColorCtrl");
            this.checkBox_EnableColorCtrl.Name = "checkBox_EnableColorCtrl";
            this.checkBox_EnableColorCtrl.UseVisualStyleBackColor = true;
            this.checkBox_EnableColorCtrl.CheckedChanged += new System.EventHandler(this.checkBox_EnableColorCtrl_CheckedChanged);
            // 
            // button_CloudTexPath
            // 
            this.button_CloudTexPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_CloudTexPath, "button_CloudTexPath");
            this.button_CloudTexPath.Name = "button_CloudTexPath";
            this.button_CloudTexPath.UseVisualStyleBackColor = true;
            this.button_CloudTexPath.Click += new System.EventHandler(this.button_CloudTexPath_Click);
            // 
            // button_BlendTexPath
            // 
            this.button_BlendTexPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_BlendTexPath, "button_BlendTexPath");
            this.button_BlendTexPath.Name = "button_BlendTexPath";
            this.button_BlendTexPath.UseVisualStyleBackColor = true;
            this.button_BlendTexPath.Click += new System.EventHandler(this.button_BlendTexPath_Click);
            // 
            // button_MaskTexPath
            // 
            this.button_MaskTexPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_MaskTexPath, "button_MaskTexPath");
            this.button_MaskTexPath.Name = "button_MaskTexPath";
            this.button_MaskTexPath.UseVisualStyleBackColor = true;
            this.button_MaskTexPath.Click += new System.EventHandler(this.button_MaskTexPath_Click);
            // 
            // button_ClearBlendTexPath
            // 
            this.button_ClearBlendTexPath.ForeColor = System.Drawing.Color.Crimson;
            resources.ApplyResources(this.button_ClearBlendTexPath, "button_ClearBlendTexPath");
            this.button_ClearBlendTexPath.Name = "button_ClearBlendTexPath";
            this.button_ClearBlendTexPath.UseVisualStyleBackColor = true;
            this.button_ClearBlendTexPath.Click += new System.EventHandler(this.button_ClearBlendTexPath_Click);
            // 
            // button_CloudTexPathLocal
            // 
            this.button_CloudTexPathLocal.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_CloudTexPathLocal, "button_CloudTexPathLocal");
            this.button_CloudTexPathLocal.Name = "button_CloudTexPathLocal";
            this.button_CloudTexPathLocal.UseVisualStyleBackColor = true;
            this.button_CloudTexPathLocal.Click += new System.EventHandler(this.button_CloudTexPathLocal_Click);
            // 
            // button_BlendTexPathLocal
            // 
            this.button_BlendTexPathLocal.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_BlendTexPathLocal, "button_BlendTexPathLocal");
            this.button_BlendTexPathLocal.Name = "button_BlendTexPathLocal";
            this.button_BlendTexPathLocal.UseVisualStyleBackColor = true;
            this.button_BlendTexPathLocal.Click += new System.EventHandler(this.button_BlendTexPathLocal_Click);
            // 
            // button_MaskTexPathLocal
            // 
            this.button_MaskTexPathLocal.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_MaskTexPathLocal, "button_MaskTexPathLocal");
            this.button_MaskTexPathLocal.Name = "button_MaskTexPathLocal";
            this.button_MaskTexPathLocal.UseVisualStyleBackColor = true;
            this.button_MaskTexPathLocal.Click += new System.EventHandler(this.button_MaskTexPathLocal_Click);
            // 
            // DynamicCloudForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.button_MaskTexPathLocal);
            this.Controls.Add(this.button_BlendTexPathLocal);
            this.Controls.Add(this.button_CloudTexPathLocal);
            this.Controls.Add(this.button_ClearBlendTexPath);
            this.Controls.Add(this.button_MaskTexPath);
            this.Controls.Add(this.button_BlendTexPath);
            this.Controls.Add(this.button_CloudTexPath);
            this.Controls.Add(this.checkBox_EnableColorCtrl);
            this.Controls.Add(this.button_AmbientColor);
            this.Controls.Add(this.button_DiffuseColor);
            this.Controls.Add(this.numericUpDown_BlendTexRatio);
            this.Controls.Add(this.numericUpDown_Angle);
            this.Controls.Add(this.numericUpDown_AlphaRef);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX_AmbientColor);
            this.Controls.Add(this.labelX_DiffuseColor);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.numericUpDown_Visibility);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.numericUpDown_Repetition);
            this.Controls.Add(this.numericUpDown_TexFactor);
            this.Controls.Add(this.numericUpDown_Size);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.numericUpDown_Speed);
            this.Controls.Add(this.numericUpDown_Height);
            this.Controls.Add(this.textBoxX_MaskTexPath);
            this.Controls.Add(this.textBoxX_BlendTexPath);
            this.Controls.Add(this.textBoxX_CloudTex);
            this.Controls.Add(this.labelX_TexFactor);
            this.Controls.Add(this.labelX_Size);
            this.Controls.Add(this.labelX_Speed);
            this.Controls.Add(this.labelX_Height);
            this.Controls.Add(this.labelX_AlphaMask);
            this.Controls.Add(this.labelX_BlendCloudTex);
            this.Controls.Add(this.labelX_CloudTex);
            this.Controls.Add(this.button_DeleteCloud);
            this.Controls.Add(this.button_AddCloud);
            this.Controls.Add(this.listBox_Cloud);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DynamicCloudForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Repetition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Visibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlphaRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendTexRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
