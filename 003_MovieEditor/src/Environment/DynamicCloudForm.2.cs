/*
 * Edits the dynamic cloud layers of an engine environment object and keeps three sequences
 * index-aligned: the engine's clouds, m_CloudParamList of CLOUD_PARAM copies, and the names in
 * listBox_Cloud. GetAllCloudParameters rebuilds the last two from the engine, while add, delete,
 * drag-reorder and JSON load change all three together. Selecting a row fills the panel while
 * m_bIsChangingSelectedIndex mutes the change handlers. Each handler copies the selected struct,
 * edits one field, pushes it to the engine and stores it back. Texture browsers and colour pickers
 * open modelessly, remember their row, preview changes in the engine, and commit or revert when
 * they close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using EditorControl;
using ResourcePack;
using MovieEditor.ResourceExplorer;

using MovieEngineCLR;

namespace MovieEditor.Environment   // 动态云
{
    public partial class DynamicCloudForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Settings of one cloud layer, held as a value type. Every read from m_CloudParamList
        /// yields a copy, so handlers edit a local and must assign it back to the list for the
        /// change to last. SaveParamToJson writes these public fields by name, so renaming one
        /// changes the JSON format and leaves that field at its default when older JSON is loaded.
        /// </summary>
        private struct CLOUD_PARAM
        {
            /// <summary>
            /// Display name for the list box. GetNameFromPath rebuilds it from strColorMapPath, so
            /// it is not an independent setting.
            /// </summary>
            public string strName;
            public string strColorMapPath;
            public string strMaskMapPath;
            public string strBlendColorMapPath;
            public float fHeight;
            public float fSpeed;
            public float fAngle;
            public float fSize;
            public float fUVRepeat;
            public float fVisibility;
            public float fAlphaRef;
            public float fBlendTexRatio;
            /// <summary>
            /// Colours are ARGB integers used with Color.FromArgb and ToArgb. The default -1 is
            /// 0xFFFFFFFF, which is opaque white.
            /// </summary>
            public int nDiffuseColor;
            public int nAmbientColor;
            /// <summary>
            /// Integer flag: the panel treats only the value 1 as checked, and the checkbox handler
            /// writes back 1 or 0.
            /// </summary>
            public int bEnableControlColor;
            public float fTexFactor;

            /// <summary>
            /// Only the name is required. The other defaults are what button_AddCloud_Click uses
            /// for a new layer. A parameterless new CLOUD_PARAM() skips these defaults and leaves
            /// strings null and numbers zero; GetAllCloudParameters then fills those fields by ref.
            /// </summary>
            public CLOUD_PARAM(string strName,
                               string strColorMapPath = "\\data\\public\\Cloud\\cloud.tga",
                               string strMaskMapPath = "\\data\\public\\Cloud\\mask.dds",
                               string strBlendColorMapPath = "",
                               float fHeight = 80000.0f,
                               float fSpeed = 0.03f,
                               float fAngle = 0.0f,
                               float fSize = 500000.0f,
                               float fUVRepeat = 3.0f,
                               float fVisibility = 1.0f,
                               float fAlphaRef = 0.5f,
                               float fBlendTexRatio = 0.0f,
                               int nDiffuseColor = -1,
                               int nAmbientColor = -1,
                               int bEnableControlColor = 0,
                               float fTexFactor = 1.0f)
            {
                this.strName = strName;
                this.strColorMapPath = strColorMapPath;
                this.strMaskMapPath = strMaskMapPath;
                this.strBlendColorMapPath = strBlendColorMapPath;
                this.fHeight = fHeight;
                this.fSpeed = fSpeed;
                this.fAngle = fAngle;
                this.fSize = fSize;
                this.fUVRepeat = fUVRepeat;
                this.fVisibility = fVisibility;
                this.fAlphaRef = fAlphaRef;
                this.fBlendTexRatio = fBlendTexRatio;
                this.nDiffuseColor = nDiffuseColor;
                this.nAmbientColor = nAmbientColor;
                this.bEnableControlColor = bEnableControlColor;
                this.fTexFactor = fTexFactor;
            }

            /// <summary>
            /// Sets strName to the file name of strColorMapPath without directory or extension, and
            /// returns it. Worked example: "\\data\\public\\Cloud\\cloud.tga" has its last
            /// backslash at 18 and its dot at 24, so Substring(19, 5) gives "cloud". Because the
            /// struct is a value type, this renames only the copy it is called on.
            /// </summary>
            public string GetNameFromPath()
            {
                int nHead, nTail;
                int nHeadSlash, nHeadBackSlash;
                int nTailDot;

                nHeadSlash = this.strColorMapPath.LastIndexOf("/");
                nHeadBackSlash = this.strColorMapPath.LastIndexOf("\\");
                // Takes whichever separator occurs later, so mixed paths work. For example,
                // "a/b\\c.dds" is cut at the backslash and "a\\b/c.dds" at the slash.
                if (nHeadSlash > nHeadBackSlash)
                {
                    nHead = nHeadSlash;
                }
                else
                {
                    nHead = nHeadBackSlash;
                }

                nTailDot = this.strColorMapPath.LastIndexOf(".");

                // With no separator, nHead is already -1 from LastIndexOf. After the +1 below, the
                // name starts at index 0, so "cloud.tga" yields "cloud".
                if (nHead < 0)
                {
                    nHead = -1;
                }

                // Without an extension, the name runs to the end of the string, so "\\tex\\cloud"
                // yields "cloud".
                if (nTailDot < 0)
                {
                    nTailDot = this.strColorMapPath.Length;
                }

                nHead = nHead + 1;        // 去掉读到的'/'或'\'
                nTail = nTailDot - nHead;

                this.strName = this.strColorMapPath.Substring(nHead, nTail);

                return this.strName;
            }
        }

        /// <summary>
        /// Relative to EditorLayer.WorkingDir. The three local file pickers start in this folder.
        /// </summary>
        private const string m_strCloudTexturePath = "\\data\\source\\maps_source\\Texture\\云层";
        /// <summary>
        /// Engine-side owner of the cloud layers, addressed by unsigned index. Every edit made in
        /// this form is pushed here.
        /// </summary>
        private MovieEngineCLR.KG_EnvironmentCLR m_environment;
        /// <summary>
        /// Mirror of the engine's layers in the same order as the engine and listBox_Cloud.
        /// Drag-drop, add and delete must update all three at matching indices.
        /// </summary>
        private List<CLOUD_PARAM> m_CloudParamList;
        /// <summary>
        /// Row that carries the drag insertion marker, or -1 when no marker is drawn. DragDrop uses
        /// it as the drop target.
        /// </summary>
        private int m_nCurrIndex;
        /// <summary>
        /// Row pressed at MouseDown. MouseMove selects it again before starting the drag, so the
        /// dragged item is the one that was pressed.
        /// </summary>
        private int m_nSrcIndex;
        /// <summary>
        /// Set by DragOver when the marker moves to another row or edge. DrawItem consumes it after
        /// drawing the marker once.
        /// </summary>
        private bool m_bIndexChanged;
        /// <summary>
        /// True while the drag pointer is off every item. DrawItem then drops the marker by
        /// resetting m_nCurrIndex.
        /// </summary>
        private bool m_bIsOutOfRegion;
        /// <summary>
        /// True when the pointer is below the last item, which means the drop appends. The marker
        /// is then drawn at the item's bottom edge instead of its top.
        /// </summary>
        private bool m_bIsUnderButtom;
        /// <summary>
        /// Armed by a left MouseDown and cleared at the first mouse move, so each press starts at
        /// most one drag.
        /// </summary>
        private bool m_bNeedStartDragDrop;
        /// <summary>
        /// Raised while SetupParametersToPanelByIndex fills the controls, so their change handlers
        /// do not write the loaded values back to the engine.
        /// </summary>
        private bool m_bIsChangingSelectedIndex;
        private Point m_DragStartPoint;
        /// <summary>
        /// Lets only one colour picker be open at a time across the main and sub colour buttons.
        /// </summary>
        private bool m_bIsColorPickerDialogBeingShowed;
        /// <summary>
        /// Lets only one resource browser be open at a time across the three texture path buttons.
        /// It also blocks the local file pickers while a browser is open.
        /// </summary>
        private bool m_bIsResourceBrowserBeingShowed;
        /// <summary>
        /// Row a resource browser was opened for. Its callbacks apply to this row even if the
        /// selection changes meanwhile.
        /// </summary>
        private int m_nResourceBrowserIndex;
        /// <summary>
        /// Row a colour picker was opened for. Its callbacks use it the same way.
        /// </summary>
        private int m_nColorPickerIndex;

        /// <summary>
        /// Newtonsoft writes the public fields of each CLOUD_PARAM, including strName, as a JSON
        /// array in list order. LoadParamFromJson reads this format back.
        /// </summary>
        public string SaveParamToJson()
        {
            return JsonConvert.SerializeObject(this.m_CloudParamList);
        }

        /// <summary>
        /// Replaces every engine cloud with the layers in the JSON. A null string leaves everything
        /// as it is. An empty array leaves the engine with no clouds, and the panel stays cleared
        /// and disabled by DeleteAllCloudParameters.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            if (json == null)
            {
                return;
            }
            // Must run before the list is replaced. It deletes the engine clouds and clears the
            // list and list box, so the loop below re-adds the layers in order and engine indices
            // keep matching list indices.
            DeleteAllCloudParameters();
            m_CloudParamList = JsonConvert.DeserializeObject<List<CLOUD_PARAM>>(json);
            foreach (var p in m_CloudParamList)
            {
                // The row shows the name derived from the colour map path, not the strName stored
                // in the JSON.
                listBox_Cloud.Items.Add(p.GetNameFromPath());
                this.AddCloudByParameter(p);
            }
            if (listBox_Cloud.Items.Count > 0)
            {
                // Selecting row 0 raises SelectedIndexChanged, which fills the panel from
                // m_CloudParamList, so the list must already be complete here. EnablePanel then
                // re-enables the list box that DeleteAllCloudParameters disabled.
                listBox_Cloud.SetSelected(0, true);
                this.EnablePanel();
            }

        }

        public DynamicCloudForm(MovieEngineCLR.KG_EnvironmentCLR environment)
        {
            this.m_environment = environment;
            // Registration with KEnvironmentManager is what routes UpdateView broadcasts to this
            // view.
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            // 设置基本数据
            this.m_CloudParamList = new List<CLOUD_PARAM>();
            this.m_DragStartPoint = new Point();
            this.m_bNeedStartDragDrop = false;
            this.m_bIsColorPickerDialogBeingShowed = false;

            this.m_nCurrIndex = -1;    // 标识已经不需要绘制那条线了
            // No drag source until a left press lands on a selected row.
            this.m_nSrcIndex = -1;

            // 初始化界面元素
            this.InitializeComponent();

            // 设置选项
            this.GetAllCloudParameters();
        }

        // IEnvironmentView Start
        public void ReFreshView()
        {
            // Reloads all layers from the engine, which drops the current selection and goes back
            // to row 0.
            this.GetAllCloudParameters();
        }

        /// <summary>
        /// Broadcasts sent by this view itself are skipped, so its own changes do not trigger a
        /// reload. Only ReFreshData reloads; other event ids are ignored.
        /// </summary>
        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            if (pSender == this)
            {
                return;
            }

            switch (e.EventId)
            {
                case EnvironmentEventEventId.ReFreshData:
                    this.GetAllCloudParameters();
                    break;

                default:
                    break;
            }
        }
        // IEnvironmentView End
        private void EnablePanel()
        {
            // Re-enables the editing controls. It is called when the list goes from empty to
            // holding at least one layer.
            this.listBox_Cloud.Enabled = true;
            this.button_AddCloud.Enabled = true;
            this.button_DeleteCloud.Enabled = true;

            this.button_CloudTexPath.Enabled = true;
            this.button_BlendTexPath.Enabled = true;
            this.button_ClearBlendTexPath.Enabled = true;
            this.button_MaskTexPath.Enabled = true;

            this.button_CloudTexPathLocal.Enabled = true;
            this.button_BlendTexPathLocal.Enabled = true;
            this.button_MaskTexPathLocal.Enabled = true;

            this.numericUpDown_Height.Enabled = true;
            this.numericUpDown_Speed.Enabled = true;
            this.numericUpDown_Size.Enabled = true;
            this.numericUpDown_TexFactor.Enabled = true;
            this.numericUpDown_Repetition.Enabled = true;
            this.numericUpDown_Visibility.Enabled = true;
            this.numericUpDown_AlphaRef.Enabled = true;
            this.numericUpDown_Angle.Enabled = true;
            this.numericUpDown_BlendTexRatio.Enabled = true;

            this.button_MainColor.Enabled = true;
            this.button_SubColor.Enabled = true;
            this.checkBox_EnableColorCtrl.Enabled = true;
        }

        /// <summary>
        /// Resets the panel for an empty list: it zeroes every value, unchecks the box, and
        /// disables the list box and editing controls. button_AddCloud stays enabled so a first
        /// layer can still be added. Setting Value raises ValueChanged, but the handlers return
        /// early because no row is selected at the call sites.
        /// </summary>
        private void ClearPanel()
        {
            this.textBoxX_CloudTex.Text = "";
            this.textBoxX_BlendTexPath.Text = "";
            this.textBoxX_MaskTexPath.Text = "";

            this.button_CloudTexPath.BackColor = Color.FromArgb(0);
            this.button_CloudTexPath.BackColor = Color.FromArgb(0);

            this.numericUpDown_Height.Value = 0;
            this.numericUpDown_Speed.Value = 0;
            this.numericUpDown_Size.Value = 0;
            this.numericUpDown_TexFactor.Value = 0;
            this.numericUpDown_Repetition.Value = 0;
            this.numericUpDown_Visibility.Value = 0;
            this.numericUpDown_AlphaRef.Value = 0;
            this.numericUpDown_Angle.Value = 0;
            this.numericUpDown_BlendTexRatio.Value = 0;

            this.checkBox_EnableColorCtrl.Checked = false;

            this.listBox_Cloud.Enabled = false;
            this.textBoxX_CloudTex.Enabled = false;
            this.textBoxX_BlendTexPath.Enabled = false;
            this.button_DeleteCloud.Enabled = false;

            this.button_ClearBlendTexPath.Enabled = false;
            this.button_CloudTexPath.Enabled = false;
            this.button_BlendTexPath.Enabled = false;
            this.button_MaskTexPath.Enabled = false;

            this.button_CloudTexPathLocal.Enabled = false;
            this.button_BlendTexPathLocal.Enabled = false;
            this.button_MaskTexPathLocal.Enabled = false;

            this.numericUpDown_Height.Enabled = false;
            this.numericUpDown_Speed.Enabled = false;
            this.numericUpDown_Size.Enabled = false;
            this.numericUpDown_TexFactor.Enabled = false;
            this.numericUpDown_Repetition.Enabled = false;
            this.numericUpDown_Visibility.Enabled = false;
            this.numericUpDown_AlphaRef.Enabled = false;
            this.numericUpDown_Angle.Enabled = false;
            this.numericUpDown_BlendTexRatio.Enabled = false;

            this.button_MainColor.Enabled = false;
            this.button_SubColor.Enabled = false;
            this.checkBox_EnableColorCtrl.Enabled = false;
        }

        /// <summary>
        /// Copies one layer into the controls. The caller must hold m_bIsChangingSelectedIndex;
        /// otherwise each Value assignment would fire a handler that writes back to the engine.
        /// Each float is cast to decimal, and a value outside a control's Minimum..Maximum makes
        /// the NumericUpDown setter throw ArgumentOutOfRangeException.
        /// </summary>
        private void SetupParametersToPanelByIndex(int nIndex)
        {
            CLOUD_PARAM stCloudParam = m_CloudParamList[nIndex];

            this.textBoxX_CloudTex.Text = stCloudParam.strColorMapPath;
            this.textBoxX_BlendTexPath.Text = stCloudParam.strBlendColorMapPath;
            this.textBoxX_MaskTexPath.Text = stCloudParam.strMaskMapPath;

            this.numericUpDown_Height.Value = (decimal)stCloudParam.fHeight;
            this.numericUpDown_Speed.Value = (decimal)stCloudParam.fSpeed;
            this.numericUpDown_Size.Value = (decimal)stCloudParam.fSize;
            this.numericUpDown_TexFactor.Value = (decimal)stCloudParam.fTexFactor;
            this.numericUpDown_Repetition.Value = (decimal)stCloudParam.fUVRepeat;
            this.numericUpDown_Visibility.Value = (decimal)stCloudParam.fVisibility;
            this.numericUpDown_AlphaRef.Value = (decimal)stCloudParam.fAlphaRef;
            this.numericUpDown_Angle.Value = (decimal)stCloudParam.fAngle;
            this.numericUpDown_BlendTexRatio.Value = (decimal)stCloudParam.fBlendTexRatio;

            // FromArgb on the stored int restores the full colour including alpha, so -1 shows
            // opaque white.
            this.button_MainColor.BackColor = Color.FromArgb(stCloudParam.nDiffuseColor);
            this.button_SubColor.BackColor = Color.FromArgb(stCloudParam.nAmbientColor);
            this.checkBox_EnableColorCtrl.Checked = (stCloudParam.bEnableControlColor == 1);
            // The colour buttons are enabled only when colour control is on, the same rule
            // checkBox_EnableColorCtrl_CheckedChanged applies.
            if (this.checkBox_EnableColorCtrl.Checked)
            {
                this.button_MainColor.Enabled = true;
                this.button_SubColor.Enabled = true;
            }
            else
            {
                this.button_MainColor.Enabled = false;
                this.button_SubColor.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds m_CloudParamList and the list box from the engine, reading layers 0 to count-1
        /// in engine order. It then selects row 0, or clears the panel when the engine has no
        /// clouds.
        /// </summary>
        private void GetAllCloudParameters()
        {
            uint uCloudCount = this.m_environment.GetCloudCount();
            CLOUD_PARAM stCloudParam;

            // 清空list
            this.m_CloudParamList.Clear();
            if (this.listBox_Cloud.Items.Count > 0)
            {
                this.listBox_Cloud.Items.Clear();
            }

            for (uint u = 0; u < uCloudCount; u++)
            {
                // Starts from zero and null fields. Every field except strName is overwritten by
                // the by-ref call that follows.
                stCloudParam = new CLOUD_PARAM();

                this.m_environment.GetCloudParameters(
                    ref stCloudParam.strColorMapPath,
                    ref stCloudParam.strMaskMapPath,
                    ref stCloudParam.strBlendColorMapPath,
                    ref stCloudParam.fHeight,
                    ref stCloudParam.fSpeed,
                    ref stCloudParam.fAngle,
                    ref stCloudParam.fSize,
                    ref stCloudParam.fUVRepeat,
                    ref stCloudParam.fVisibility,
                    ref stCloudParam.fAlphaRef,
                    ref stCloudParam.fBlendTexRatio,
                    ref stCloudParam.nDiffuseColor,
                    ref stCloudParam.nAmbientColor,
                    ref stCloudParam.bEnableControlColor,
                    ref stCloudParam.fTexFactor,
                    u);
                // Must run before Add. The list stores a copy of the struct, so a name set
                // afterwards would not reach the stored element.
                stCloudParam.GetNameFromPath();
                this.listBox_Cloud.Items.Add(stCloudParam.strName);

                this.m_CloudParamList.Add(stCloudParam);
            }

            if (uCloudCount > 0)
            {
                // Selection raises SelectedIndexChanged, which reads m_CloudParamList, so it
                // happens only after the loop has filled the list.
                this.listBox_Cloud.SetSelected(0, true);
                this.EnablePanel();
            }
            else
            {
                this.ClearPanel();
            }
        }

        /// <summary>
        /// Empties the engine, the list and the list box, and leaves the panel cleared and
        /// disabled.
        /// </summary>
        private void DeleteAllCloudParameters()
        {
            uint uCloudCount = this.m_environment.GetCloudCount();

            // Deleting index 0 count times empties the engine, because each deletion shifts the
            // remaining clouds down. Counting the uint down to 1 stops without wrapping below
            // zero. For example, a count of 3 deletes index 0 three times.
            for (uint u = uCloudCount; u > 0; u--)
            {
                this.m_environment.DeleteCloud(0);
            }

            this.m_CloudParamList.Clear();

            this.listBox_Cloud.Items.Clear();

            this.ClearPanel();
        }

        /// <summary>
        /// Appends a layer at the end of the engine's list, matching List.Add and Items.Add at the
        /// call sites.
        /// </summary>
        private void AddCloudByParameter(CLOUD_PARAM parameter)
        {
            this.m_environment.AddCloud(
                parameter.strColorMapPath,
                parameter.strMaskMapPath,
                parameter.strBlendColorMapPath,
                parameter.fHeight,
                parameter.fSpeed,
                parameter.fAngle,
                parameter.fSize,
                parameter.fUVRepeat,
                parameter.fVisibility,
                parameter.fAlphaRef,
                parameter.fBlendTexRatio,
                parameter.nDiffuseColor,
                parameter.nAmbientColor,
                parameter.bEnableControlColor,
                parameter.fTexFactor);
        }

        /// <summary>
        /// Inserts at uIndex in the engine. Unlike SetCloudParameters, InsertCloud takes the index
        /// as its first argument.
        /// </summary>
        private void InsertCloudByParameter(uint uIndex, CLOUD_PARAM parameter)
        {
            this.m_environment.InsertCloud(
                uIndex,
                parameter.strColorMapPath,
                parameter.strMaskMapPath,
                parameter.strBlendColorMapPath,
                parameter.fHeight,
                parameter.fSpeed,
                parameter.fAngle,
                parameter.fSize,
                parameter.fUVRepeat,
                parameter.fVisibility,
                parameter.fAlphaRef,
                parameter.fBlendTexRatio,
                parameter.nDiffuseColor,
                parameter.nAmbientColor,
                parameter.bEnableControlColor,
                parameter.fTexFactor);
        }

        /// <summary>
        /// Overwrites the engine layer at uIndex; in SetCloudParameters the index goes last. It
        /// does not touch m_CloudParamList, so callers that keep the change also store the struct
        /// back.
        /// </summary>
        private void SetCloudByParameter(uint uIndex, CLOUD_PARAM parameter)
        {
            this.m_environment.SetCloudParameters(
                parameter.strColorMapPath,
                parameter.strMaskMapPath,
                parameter.strBlendColorMapPath,
                parameter.fHeight,
                parameter.fSpeed,
                parameter.fAngle,
                parameter.fSize,
                parameter.fUVRepeat,
                parameter.fVisibility,
                parameter.fAlphaRef,
                parameter.fBlendTexRatio,
                parameter.nDiffuseColor,
                parameter.nAmbientColor,
                parameter.bEnableControlColor,
                parameter.fTexFactor,
                uIndex);
        }

        /// <summary>
        /// Owner-draw handler. It paints the background, focus frame and vertically centred text.
        /// During a drag it also draws a 2-pixel red insertion line on row m_nCurrIndex: at the top
        /// edge, or at the bottom edge for an append below the last row.
        /// </summary>
        private void listBox_Cloud_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Once the pointer has left the list, the marker index is discarded, so the repaint
            // requested by DragLeave draws the row without a line.
            if (this.m_bIsOutOfRegion)
            {
                this.m_nCurrIndex = -1;
            }
            // The line is drawn once per target change and the flag is then consumed. DragOver
            // sets the flag again whenever it invalidates a new row.
            if (this.m_bIndexChanged && this.m_nCurrIndex == e.Index)
            {
                this.m_bIndexChanged = false;
                if (this.m_bIsUnderButtom)
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2), new Point(e.Bounds.X, e.Bounds.Bottom - 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Bottom - 1));
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2), new Point(e.Bounds.X, e.Bounds.Y + 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 1));
                }
            }

            StringFormat stringFormat = StringFormat.GenericDefault;
            stringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor),
                e.Bounds, stringFormat);
        }

        /// <summary>
        /// A left press on a selected row arms a drag and records where it began and which row it
        /// was on. It also resets any marker state left from an earlier drag. Nothing happens when
        /// no row is selected.
        /// </summary>
        private void listBox_Cloud_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            if (listBox.SelectedItem == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                this.m_nCurrIndex = -1;
                this.m_bIndexChanged = false;
                this.m_bIsOutOfRegion = false;
                this.m_bIsUnderButtom = false;

                this.m_bNeedStartDragDrop = true;
                this.m_DragStartPoint.X = e.X;
                this.m_DragStartPoint.Y = e.Y;
                this.m_nSrcIndex = listBox.SelectedIndex;
            }
        }

        private void listBox_Cloud_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            if (this.m_bNeedStartDragDrop)
            {
                // Any movement of at least one pixel starts the drag; there is no larger
                // threshold. If the selection no longer matches the pressed row, that row is
                // selected again first.
                if (Math.Abs(this.m_DragStartPoint.X - e.X) > 0 || Math.Abs(this.m_DragStartPoint.Y - e.Y) > 0)
                {
                    if (this.m_nSrcIndex != -1 && this.m_nSrcIndex != listBox.SelectedIndex)
                    {
                        listBox.SelectedIndex = this.m_nSrcIndex;
                    }

                    // Cleared before DoDragDrop, which runs the drag loop and returns only when
                    // the drop ends, so mouse moves during the drag cannot start a second drag.
                    this.m_bNeedStartDragDrop = false;
                    listBox.DoDragDrop(listBox.SelectedItem, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Moves the selected layer to the marked position in the list box, in m_CloudParamList and
        /// in the engine. The engine is given no move call, so the layer is deleted and then
        /// appended or inserted with the same parameters.
        /// </summary>
        private void listBox_Cloud_DragDrop(object sender, DragEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            // No marker means the pointer was not over an item, so the drop is ignored.
            if (this.m_nCurrIndex < 0)
            {
                return;
            }

            // Dropping on the line at the top of the dragged row, or at the top of the row just
            // below it, would leave the order unchanged, so only the marker is cleared. For
            // example, dragging row 2 to the top of row 3 keeps row 2 where it is.
            if (listBox.SelectedIndex == this.m_nCurrIndex || (listBox.SelectedIndex == this.m_nCurrIndex - 1 && !this.m_bIsUnderButtom))
            {
                listBox.Invalidate(listBox.GetItemRectangle(this.m_nCurrIndex));
                this.m_nCurrIndex = -1;
                return;
            }

            int nIndex = listBox.SelectedIndex;
            // Keeps the row object so the same text is reinserted at the new position.
            Object o = listBox.Items[nIndex];
            // The drag is over, so MouseMove no longer forces the source row to be selected.
            this.m_nSrcIndex = -1;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[nIndex];

            // Row, list element and engine layer are removed at the same index so the three stay
            // aligned.
            listBox.Items.RemoveAt(nIndex);
            this.m_CloudParamList.RemoveAt(nIndex);

            this.m_environment.DeleteCloud((uint)nIndex);

            // Below the last row the layer is appended and ends up last. m_nCurrIndex, which held
            // the old last index, is again the last index after one removal and one append.
            if (this.m_bIsUnderButtom)
            {
                listBox.Items.Add(o);
                this.m_CloudParamList.Add(stCloudParam);
                this.AddCloudByParameter(stCloudParam);
            }
            else if (this.m_nCurrIndex > nIndex)
            {
                // After the removal, every row past the source moved up by one, so the target
                // shifts too. For example, moving row 1 to the line above row 3: old row 3 is now
                // at 2, and inserting at 2 puts the layer between old rows 2 and 3.
                this.m_nCurrIndex--;
                listBox.Items.Insert(this.m_nCurrIndex, o);
                this.m_CloudParamList.Insert(this.m_nCurrIndex, stCloudParam);
                this.InsertCloudByParameter((uint)this.m_nCurrIndex, stCloudParam);
            }
            else
            {
                // A target above the source is unaffected by the removal, so the layer is inserted
                // at the marked index directly.
                listBox.Items.Insert(this.m_nCurrIndex, o);
                this.m_CloudParamList.Insert(this.m_nCurrIndex, stCloudParam);
                this.InsertCloudByParameter((uint)this.m_nCurrIndex, stCloudParam);
            }
            // Selecting the moved row raises SelectedIndexChanged, which reloads the panel from
            // the moved struct.
            listBox.SelectedIndex = this.m_nCurrIndex;

            listBox.Invalidate(listBox.GetItemRectangle(this.m_nCurrIndex));
            this.m_nCurrIndex = -1;    // 标识已经不需要绘制那条线了
        }

        /// <summary>
        /// Marks the pointer as outside and repaints the marked row. DrawItem sees the flag, resets
        /// m_nCurrIndex and draws no line.
        /// </summary>
        private void listBox_Cloud_DragLeave(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            this.m_bIsOutOfRegion = true;
            if (this.m_nCurrIndex >= 0)
            {
                listBox.Invalidate(listBox.GetItemRectangle(this.m_nCurrIndex));
            }
        }

        /// <summary>
        /// Tracks the row under the pointer during a drag and repaints only when the target row or
        /// the append state changes.
        /// </summary>
        private void listBox_Cloud_DragOver(object sender, DragEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            e.Effect = DragDropEffects.Move;

            // Drag coordinates arrive in screen space and must be converted before hit-testing the
            // list.
            Point point = listBox.PointToClient(new Point(e.X, e.Y));
            int nIndexTmp = listBox.IndexFromPoint(point);
            if (nIndexTmp < 0)   // 在list外部
            {
                this.m_bIsOutOfRegion = true;
                return;
            }

            this.m_bIsOutOfRegion = false;

            Rectangle r = listBox.GetItemRectangle(nIndexTmp);

            // Only the last row can switch to append mode, which happens when the pointer is below
            // its rectangle; any other row clears append mode. A switch in either direction marks
            // a change, so the line moves between the row's top and bottom edge.
            if (nIndexTmp == listBox.Items.Count - 1)
            {
                if (r.Bottom < point.Y)
                {
                    if (!this.m_bIsUnderButtom)
                    {
                        this.m_bIsUnderButtom = true;
                        this.m_bIndexChanged = true;
                    }
                }
                else
                {
                    if (this.m_bIsUnderButtom)
                    {
                        this.m_bIsUnderButtom = false;
                        this.m_bIndexChanged = true;
                    }
                }
            }
            else
            {
                this.m_bIsUnderButtom = false;
            }

            // Same row and same edge means nothing needs repainting, which avoids a redraw on
            // every DragOver event.
            if (this.m_nCurrIndex == nIndexTmp && !this.m_bIndexChanged)   // 下一条item与当前item相等，且下一条条线的显示和当前条线的显示相同，都不需绘制
            {
                return;
            }

            this.m_bIndexChanged = true;

            // 重绘前一个item，把线去掉
            if (this.m_nCurrIndex >= 0)
            {
                // Invalidation only queues painting. By the time the rows repaint, m_nCurrIndex
                // already names the new row, so the old row is drawn without a line.
                listBox.Invalidate(listBox.GetItemRectangle(this.m_nCurrIndex));
            }

            // 重绘当前的item，把线画上
            listBox.Invalidate(r);

            this.m_nCurrIndex = nIndexTmp;
        }

        /// <summary>
        /// With DrawMode OwnerDrawVariable, each row's height is its measured text height rounded
        /// up. The widest row sets HorizontalExtent, and a lone row sets it outright even if it is
        /// narrower than the current extent.
        /// </summary>
        private void listBox_Cloud_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            // Guard for a measure request past the end of Items.
            if (e.Index >= listBox.Items.Count)
            {
                return;
            }

            SizeF sizef = e.Graphics.MeasureString(listBox.Items[e.Index].ToString(), listBox.Font);
            e.ItemWidth = (int)Math.Ceiling(sizef.Width);
            e.ItemHeight = (int)Math.Ceiling(sizef.Height);

            if (listBox.Items.Count == 1)
            {
                listBox.HorizontalExtent = e.ItemWidth;
            }
            else if (e.ItemWidth > listBox.HorizontalExtent)
            {
                listBox.HorizontalExtent = e.ItemWidth;
            }
        }

        /// <summary>
        /// Fills the panel for the newly selected row while the write-back handlers are muted. A
        /// SelectedIndex of -1 leaves the panel as it is.
        /// </summary>
        private void listBox_Cloud_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            if (listBox.Items.Count == 0)
            {
                return;
            }

            if (listBox.SelectedIndex >= 0)
            {
                this.m_bIsChangingSelectedIndex = true;
                this.SetupParametersToPanelByIndex(listBox.SelectedIndex);
                this.m_bIsChangingSelectedIndex = false;
            }
        }

        /// <summary>
        /// Appends a default layer. The first layer re-enables the panel that ClearPanel disabled.
        /// The literal "cloud" equals what GetNameFromPath gives for the default colour map path.
        /// </summary>
        private void button_AddCloud_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.Items.Count == 0)
            {
                this.EnablePanel();
            }

            CLOUD_PARAM stCloudParam = new CLOUD_PARAM("cloud");
            this.AddCloudByParameter(stCloudParam);
            this.m_CloudParamList.Add(stCloudParam);
            // Engine, list and row are added in that order. Selecting the new last row then fills
            // the panel from m_CloudParamList, which already holds the layer.
            this.listBox_Cloud.Items.Add("cloud");

            // 设置选中项
            this.listBox_Cloud.SetSelected(this.listBox_Cloud.Items.Count - 1, true);
        }

        /// <summary>
        /// Removes the selected layer from the engine, list and list box at the same index. It then
        /// selects the row that moved into its place, or the new last row, or clears the panel when
        /// none remain. For example, deleting row 2 of 3 leaves two rows and selects row 1.
        /// </summary>
        private void button_DeleteCloud_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            int nIndex = this.listBox_Cloud.SelectedIndex;

            this.m_environment.DeleteCloud((uint)nIndex);
            this.m_CloudParamList.RemoveAt(nIndex);
            this.listBox_Cloud.Items.RemoveAt(nIndex);

            // 设置选中项
            if (nIndex < this.listBox_Cloud.Items.Count)
            {
                this.listBox_Cloud.SetSelected(nIndex, true);
            }
            else
            {
                if (this.listBox_Cloud.Items.Count == 0)
                {
                    this.ClearPanel();
                }
                else
                {
                    this.listBox_Cloud.SetSelected(this.listBox_Cloud.Items.Count - 1, true);
                }
            }

            // 重设水平条滚动量
            this.listBox_Cloud.HorizontalExtent = 0;
            this.listBox_Cloud.Refresh();
        }

        /// <summary>
        /// Opens a modeless texture browser for the selected row's colour map, starting on the
        /// current path. If the resource helper returns nothing for that path, a bare KResourceInfo
        /// carrying the path is used, so the old value can still be restored.
        /// </summary>
        private void button_CloudTexPath_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsResourceBrowserBeingShowed)
            {
                return;
            }
            // Set before the browser opens and cleared in FormClosing_ColorMapPath, so no second
            // browser can open meanwhile.
            this.m_bIsResourceBrowserBeingShowed = true;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];

            // Captured so the callbacks edit this row even if the user selects a different row
            // while the browser is open.
            this.m_nResourceBrowserIndex = this.listBox_Cloud.SelectedIndex;
            string resourcePath = stCloudParam.strColorMapPath;
            resourcePath.Trim();

            // Browses a fixed shell path of the resource pack; the same path is used for all three
            // texture kinds.
            ResourcePack.KResourcePack resourcePack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理\\云层");
            ResourcePack.KResourceInfo resourceInfo = ResourcePack.ResourceHelper.Instance.GetResource(resourcePath);
            if (resourceInfo == null)
            {
                resourceInfo = new ResourcePack.KResourceInfo();
                resourceInfo.Path = resourcePath;
            }

            MovieEditor.ResourceExplorer.TextureBrowser tb = new MovieEditor.ResourceExplorer.TextureBrowser();
            tb.Init(resourcePack, EditorLayer.WorkingDir);

            // Old and selected start out equal, so closing without OK restores the path the
            // browser opened with.
            tb.OldResourceInfo = resourceInfo;
            tb.SelectResourceInfo = resourceInfo;

            tb.AfterSelectChangeEvent += new ResouceSelectChangeEvent(this.AfterSelectChangeEvent_ColorMapPath);
            tb.FormClosing += new FormClosingEventHandler(this.FormClosing_ColorMapPath);
            tb.Text += "--" + this.labelX_CloudTex.Text;
            // Showing with an owner keeps the browser above this form without blocking it. Results
            // arrive through the two handlers attached above.
            tb.Show(this);
        }

        /// <summary>
        /// Live preview: each selection is sent to the engine, but m_CloudParamList keeps the old
        /// path until the browser closes. It returns early when no list row is selected or the
        /// remembered row no longer exists.
        /// </summary>
        void AfterSelectChangeEvent_ColorMapPath(object sender, ResourceSelectChangeEventArgs e)
        {
            if (e.NewValue == null || this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            ResourcePack.KResourceInfo resourceInfo = e.NewValue as ResourcePack.KResourceInfo;

            if (this.m_nResourceBrowserIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nResourceBrowserIndex];
            stCloudParam.strColorMapPath = resourceInfo.Path;
            this.SetCloudByParameter((uint)this.m_nResourceBrowserIndex, stCloudParam);
        }

        /// <summary>
        /// On close, commits the chosen path on OK and restores the opening path otherwise, in both
        /// the list and the engine. It refreshes the row name, updates the text box only if that
        /// row is still selected, and releases the browser lock.
        /// </summary>
        private void FormClosing_ColorMapPath(object sender, FormClosingEventArgs e)
        {
            if (this.m_nResourceBrowserIndex >= this.m_CloudParamList.Count)
            {
                return;
            }
            MovieEditor.ResourceExplorer.TextureBrowser tb = sender as MovieEditor.ResourceExplorer.TextureBrowser;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nResourceBrowserIndex];

            if (tb.DialogResult == DialogResult.OK)
            {
                stCloudParam.strColorMapPath = tb.SelectResourceInfo.Path;
            }
            else
            {
                stCloudParam.strColorMapPath = tb.OldResourceInfo.Path;
            }

            this.m_CloudParamList[this.m_nResourceBrowserIndex] = stCloudParam;
            this.SetCloudByParameter((uint)this.m_nResourceBrowserIndex, stCloudParam);

            // Renames only the local copy, which has already been stored; the new name is written
            // to the list box row directly.
            stCloudParam.GetNameFromPath();
            this.listBox_Cloud.Items[this.m_nResourceBrowserIndex] = stCloudParam.strName;
            if (this.m_nResourceBrowserIndex == this.listBox_Cloud.SelectedIndex)
            {
                this.textBoxX_CloudTex.Text = stCloudParam.strColorMapPath;
            }

            this.m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Same flow as button_CloudTexPath_Click, for the blend colour map.
        /// </summary>
        private void button_BlendTexPath_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsResourceBrowserBeingShowed)
            {
                return;
            }
            this.m_bIsResourceBrowserBeingShowed = true;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];

            this.m_nResourceBrowserIndex = this.listBox_Cloud.SelectedIndex;
            string resourcePath = stCloudParam.strBlendColorMapPath;
            resourcePath.Trim();

            ResourcePack.KResourcePack resourcePack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理\\云层");
            ResourcePack.KResourceInfo resourceInfo = ResourcePack.ResourceHelper.Instance.GetResource(resourcePath);
            if (resourceInfo == null)
            {
                resourceInfo = new ResourcePack.KResourceInfo();
                resourceInfo.Path = resourcePath;
            }

            MovieEditor.ResourceExplorer.TextureBrowser tb = new MovieEditor.ResourceExplorer.TextureBrowser();
            tb.Init(resourcePack, EditorLayer.WorkingDir);

            tb.OldResourceInfo = resourceInfo;
            tb.SelectResourceInfo = resourceInfo;

            tb.AfterSelectChangeEvent += new ResouceSelectChangeEvent(this.AfterSelectChangeEvent_BlendColorMapPath);
            tb.FormClosing += new FormClosingEventHandler(this.FormClosing_BlendColorMapPath);
            tb.Text += "--" + this.labelX_BlendCloudTex.Text;
            tb.Show(this);
        }

        /// <summary>
        /// Previews the blend map in the engine only; the list is updated when the browser closes.
        /// </summary>
        void AfterSelectChangeEvent_BlendColorMapPath(object sender, ResourceSelectChangeEventArgs e)
        {
            if (e.NewValue == null || this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            ResourcePack.KResourceInfo resourceInfo = e.NewValue as ResourcePack.KResourceInfo;

            if (this.m_nResourceBrowserIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nResourceBrowserIndex];
            stCloudParam.strBlendColorMapPath = resourceInfo.Path;
            this.SetCloudByParameter((uint)this.m_nResourceBrowserIndex, stCloudParam);
        }

        /// <summary>
        /// Commits or reverts the blend map like FormClosing_ColorMapPath, but leaves the list box
        /// name alone because names come from the colour map path. It returns before committing
        /// when the browser has no selection.
        /// </summary>
        private void FormClosing_BlendColorMapPath(object sender, FormClosingEventArgs e)
        {
            if (this.m_nResourceBrowserIndex >= this.m_CloudParamList.Count)
            {
                return;
            }
            MovieEditor.ResourceExplorer.TextureBrowser tb = sender as MovieEditor.ResourceExplorer.TextureBrowser;
            if (tb.SelectResourceInfo == null)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nResourceBrowserIndex];

            if (tb.DialogResult == DialogResult.OK)
            {
                stCloudParam.strBlendColorMapPath = tb.SelectResourceInfo.Path;
            }
            else
            {
                stCloudParam.strBlendColorMapPath = tb.OldResourceInfo.Path;
            }

            // The text box follows only if the edited row is still selected; otherwise the panel
            // is showing another layer.
            if (this.m_nResourceBrowserIndex == this.listBox_Cloud.SelectedIndex)
            {
                this.textBoxX_BlendTexPath.Text = stCloudParam.strBlendColorMapPath;
            }
            this.SetCloudByParameter((uint)this.m_nResourceBrowserIndex, stCloudParam);

            this.m_CloudParamList[this.m_nResourceBrowserIndex] = stCloudParam;

            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Clears the blend map of the selected row at once, in the engine, the text box and the
        /// list. The empty string is also the constructor default for this field.
        /// </summary>
        private void button_ClearBlendTexPath_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.listBox_Cloud.SelectedIndex];
            stCloudParam.strBlendColorMapPath = "";
            this.SetCloudByParameter((uint)this.listBox_Cloud.SelectedIndex, stCloudParam);

            this.textBoxX_BlendTexPath.Text = stCloudParam.strBlendColorMapPath;
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same flow as the colour map browser, for the mask map.
        /// </summary>
        private void button_MaskTexPath_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsResourceBrowserBeingShowed)
            {
                return;
            }
            this.m_bIsResourceBrowserBeingShowed = true;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            this.m_nResourceBrowserIndex = this.listBox_Cloud.SelectedIndex;
            string resourcePath = stCloudParam.strMaskMapPath;
            resourcePath.Trim();

            ResourcePack.KResourcePack resourcePack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理\\云层");
            ResourcePack.KResourceInfo resourceInfo = ResourcePack.ResourceHelper.Instance.GetResource(resourcePath);
            if (resourceInfo == null)
            {
                resourceInfo = new ResourcePack.KResourceInfo();
                resourceInfo.Path = resourcePath;
            }

            MovieEditor.ResourceExplorer.TextureBrowser tb = new MovieEditor.ResourceExplorer.TextureBrowser();
            tb.Init(resourcePack, EditorLayer.WorkingDir);

            tb.OldResourceInfo = resourceInfo;
            tb.SelectResourceInfo = resourceInfo;

            tb.AfterSelectChangeEvent += new ResouceSelectChangeEvent(this.AfterSelectChangeEvent_MaskMapPath);
            tb.FormClosing += new FormClosingEventHandler(this.FormClosing_MaskMapPath);
            tb.Text += "--" + this.labelX_AlphaMask.Text;
            tb.Show(this);
        }

        /// <summary>
        /// Previews the mask map in the engine only; the list is updated when the browser closes.
        /// </summary>
        void AfterSelectChangeEvent_MaskMapPath(object sender, ResourceSelectChangeEventArgs e)
        {
            if (e.NewValue == null || this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            ResourcePack.KResourceInfo resourceInfo = e.NewValue as ResourcePack.KResourceInfo;

            if (this.m_nResourceBrowserIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nResourceBrowserIndex];
            stCloudParam.strMaskMapPath = resourceInfo.Path;
            this.SetCloudByParameter((uint)this.m_nResourceBrowserIndex, stCloudParam);
        }

        /// <summary>
        /// Commits or reverts the mask map on close, as the blend map handler does.
        /// </summary>
        private void FormClosing_MaskMapPath(object sender, FormClosingEventArgs e)
        {
            if (this.m_nResourceBrowserIndex >= this.m_CloudParamList.Count)
            {
                return;
            }
            MovieEditor.ResourceExplorer.TextureBrowser tb = sender as MovieEditor.ResourceExplorer.TextureBrowser;
            if (tb.SelectResourceInfo == null)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nResourceBrowserIndex];

            if (tb.DialogResult == DialogResult.OK)
            {
                stCloudParam.strMaskMapPath = tb.SelectResourceInfo.Path;
            }
            else
            {
                stCloudParam.strMaskMapPath = tb.OldResourceInfo.Path;
            }

            if (this.m_nResourceBrowserIndex == this.listBox_Cloud.SelectedIndex)
            {
                this.textBoxX_MaskTexPath.Text = stCloudParam.strMaskMapPath;
            }
            this.SetCloudByParameter((uint)this.m_nResourceBrowserIndex, stCloudParam);

            this.m_CloudParamList[this.m_nResourceBrowserIndex] = stCloudParam;

            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Writes the new height to the engine and then to the list. It is skipped while no row is
        /// selected, or while the panel is being filled, which would otherwise echo the loaded
        /// values back. The decimal value is narrowed to float; for example, 80000.00 becomes
        /// 80000f.
        /// </summary>
        private void numericUpDown_Height_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fHeight = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern for the speed. This control's Minimum is negative, so a negative speed can
        /// be sent.
        /// </summary>
        private void numericUpDown_Speed_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fSpeed = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern for the layer size.
        /// </summary>
        private void numericUpDown_Size_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fSize = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern, writing fTexFactor.
        /// </summary>
        private void numericUpDown_TexFactor_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fTexFactor = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern, writing fUVRepeat from the repetition control.
        /// </summary>
        private void numericUpDown_Repetition_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fUVRepeat = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern, writing fVisibility.
        /// </summary>
        private void numericUpDown_Visibility_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fVisibility = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern, writing fAlphaRef.
        /// </summary>
        private void numericUpDown_AlphaRef_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fAlphaRef = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern, writing fAngle. This control accepts negative values as well.
        /// </summary>
        private void numericUpDown_Angle_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fAngle = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Same pattern, writing fBlendTexRatio.
        /// </summary>
        private void numericUpDown_BlendTexRatio_ValueChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.fBlendTexRatio = (float)numericUpDown.Value;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;
        }

        /// <summary>
        /// Opens a modeless colour picker for the diffuse colour of the selected row, starting from
        /// the button's current background. The shared flag keeps the main and sub pickers from
        /// being open together.
        /// </summary>
        private void button_MainColor_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsColorPickerDialogBeingShowed)
            {
                return;
            }

            this.m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog ColorPickerDialog = new ColorPickerDialog();
            // Captured so the picker's callbacks edit this row even if the selection changes while
            // it is open.
            this.m_nColorPickerIndex = this.listBox_Cloud.SelectedIndex;
            ColorPickerDialog.Text += "--" + this.labelX_MainColor.Text;
            ColorPickerDialog.colorOld = this.button_MainColor.BackColor;
            ColorPickerDialog.colorNew = this.button_MainColor.BackColor;
            ColorPickerDialog.updateValue();
            ColorPickerDialog.AfterColorChangeEvent += new ColorChangeEvent(this.AfterChangeEvent_MainColor);
            ColorPickerDialog.FormClosing += new FormClosingEventHandler(this.FormClosing_MainColor);
            ColorPickerDialog.Show(this);
        }

        /// <summary>
        /// Live preview: each colour change goes to the engine as an ARGB int; for example, opaque
        /// red gives -65536 (0xFFFF0000). The list keeps the old value until the picker closes.
        /// </summary>
        void AfterChangeEvent_MainColor(object sender, ColorChangeEventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_nColorPickerIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nColorPickerIndex];
            int nColor = e.NewColor.ToArgb();
            stCloudParam.nDiffuseColor = nColor;

            this.SetCloudByParameter((uint)this.m_nColorPickerIndex, stCloudParam);
        }

        /// <summary>
        /// OK keeps colorNew and anything else restores colorOld. That colour is then stored as
        /// the layer's ARGB value. Exceptions inside are swallowed.
        /// </summary>
        private void FormClosing_MainColor(object sender, FormClosingEventArgs e)
        {
            // The remembered row may have been deleted while the picker was open.
            if (this.m_nColorPickerIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            try
            {
                ColorPickerDialog colorPickerDialog = sender as ColorPickerDialog;

                CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nColorPickerIndex];
                Color color;
                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    color = colorPickerDialog.colorNew;
                }
                else
                {
                    color = colorPickerDialog.colorOld;
                }
                // The button colour follows only if the row is still the selected one.
                if (this.m_nColorPickerIndex == this.listBox_Cloud.SelectedIndex)
                {
                    this.button_MainColor.BackColor = color;
                }
                stCloudParam.nDiffuseColor = color.ToArgb();

                this.m_CloudParamList[this.m_nColorPickerIndex] = stCloudParam;
                this.SetCloudByParameter((uint)this.m_nColorPickerIndex, stCloudParam);

                this.m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as button_MainColor_Click, for the ambient colour. The two pickers share one lock,
        /// so only one can be open at a time.
        /// </summary>
        private void button_SubColor_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsColorPickerDialogBeingShowed)
            {
                return;
            }

            this.m_bIsColorPickerDialogBeingShowed = true;
            ColorPickerDialog ColorPickerDialog = new ColorPickerDialog();
            this.m_nColorPickerIndex = this.listBox_Cloud.SelectedIndex;
            ColorPickerDialog.Text += "--" + this.labelX_SubColor.Text;
            ColorPickerDialog.colorOld = this.button_SubColor.BackColor;
            ColorPickerDialog.colorNew = this.button_SubColor.BackColor;
            ColorPickerDialog.updateValue();
            ColorPickerDialog.AfterColorChangeEvent += new ColorChangeEvent(this.AfterChangeEvent_SubColor);
            ColorPickerDialog.FormClosing += new FormClosingEventHandler(this.FormClosing_SubColor);
            ColorPickerDialog.Show(this);
        }

        /// <summary>
        /// Previews the ambient colour in the engine only, as the diffuse handler does.
        /// </summary>
        void AfterChangeEvent_SubColor(object sender, ColorChangeEventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_nColorPickerIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nColorPickerIndex];
            int nColor = e.NewColor.ToArgb();
            stCloudParam.nAmbientColor = nColor;

            this.SetCloudByParameter((uint)this.m_nColorPickerIndex, stCloudParam);
        }

        /// <summary>
        /// Mirrors FormClosing_MainColor, writing nAmbientColor and recolouring button_SubColor.
        /// </summary>
        private void FormClosing_SubColor(object sender, FormClosingEventArgs e)
        {
            if (this.m_nColorPickerIndex >= this.m_CloudParamList.Count)
            {
                return;
            }

            try
            {
                ColorPickerDialog colorPickerDialog = sender as ColorPickerDialog;

                CLOUD_PARAM stCloudParam = this.m_CloudParamList[this.m_nColorPickerIndex];
                Color color;
                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    color = colorPickerDialog.colorNew;
                }
                else
                {
                    color = colorPickerDialog.colorOld;
                }
                if (this.m_nColorPickerIndex == this.listBox_Cloud.SelectedIndex)
                {
                    this.button_SubColor.BackColor = color;
                }
                stCloudParam.nAmbientColor = color.ToArgb();

                this.m_CloudParamList[this.m_nColorPickerIndex] = stCloudParam;
                this.SetCloudByParameter((uint)this.m_nColorPickerIndex, stCloudParam);

                this.m_bIsColorPickerDialogBeingShowed = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores 1 or 0 and enables the two colour buttons to match. The panel loader applies the
        /// same rule when a row is selected.
        /// </summary>
        private void checkBox_EnableColorCtrl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsChangingSelectedIndex)
            {
                return;
            }

            CheckBox checkBox = sender as CheckBox;

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];
            stCloudParam.bEnableControlColor = checkBox.Checked ? 1 : 0;

            this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
            this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;

            if (checkBox.Checked)
            {
                this.button_MainColor.Enabled = true;
                this.button_SubColor.Enabled = true;
            }
            else
            {
                this.button_MainColor.Enabled = false;
                this.button_SubColor.Enabled = false;
            }
        }

        /// <summary>
        /// Picks a colour map from disk through a modal dialog. It is refused while a resource
        /// browser is open, because that browser writes its own path when it closes. FilterIndex is
        /// 1-based, so 2 preselects DDS.
        /// </summary>
        private void button_CloudTexPathLocal_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsResourceBrowserBeingShowed)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];

            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = "打开-" + this.labelX_CloudTex.Text;
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strCloudTexturePath;
            openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // Strips the working-directory prefix. For example, a working directory "C:\\w"
                // and the file "C:\\w\\data\\a.dds" give "\\data\\a.dds". A file picked outside
                // the working directory does not have that prefix and is not used.
                stCloudParam.strColorMapPath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;

                this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);

                // Updates the list box row to the new file name, as FormClosing_ColorMapPath does.
                stCloudParam.GetNameFromPath();
                this.listBox_Cloud.Items[listBox_Cloud.SelectedIndex] = stCloudParam.strName;
                this.textBoxX_CloudTex.Text = stCloudParam.strColorMapPath;
            }
            // Releases the dialog whether or not a file was accepted.
            openFileDialog.Dispose();
        }

        /// <summary>
        /// Same as the colour map picker, for the blend map. The list box name is not changed.
        /// </summary>
        private void button_BlendTexPathLocal_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsResourceBrowserBeingShowed)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];

            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = "打开-" + this.labelX_BlendCloudTex.Text;
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strCloudTexturePath;
            openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files(*.*)|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // Strips the working-directory prefix; for example, working directory "C:\\w" and
                // file "C:\\w\\tex\\b.dds" store "\\tex\\b.dds".
                stCloudParam.strBlendColorMapPath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;

                this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
                this.textBoxX_BlendTexPath.Text = stCloudParam.strBlendColorMapPath;
            }
            openFileDialog.Dispose();
        }

        /// <summary>
        /// Same as the blend map picker, for the mask map.
        /// </summary>
        private void button_MaskTexPathLocal_Click(object sender, EventArgs e)
        {
            if (this.listBox_Cloud.SelectedIndex < 0)
            {
                return;
            }

            if (this.m_bIsResourceBrowserBeingShowed)
            {
                return;
            }

            CLOUD_PARAM stCloudParam = this.m_CloudParamList[listBox_Cloud.SelectedIndex];

            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Title = "打开-" + this.labelX_AlphaMask.Text;
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strCloudTexturePath;
            openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files(*.*)|*.*";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                stCloudParam.strMaskMapPath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                this.m_CloudParamList[listBox_Cloud.SelectedIndex] = stCloudParam;

                this.SetCloudByParameter((uint)listBox_Cloud.SelectedIndex, stCloudParam);
                this.textBoxX_MaskTexPath.Text = stCloudParam.strMaskMapPath;
            }
            openFileDialog.Dispose();
        }
    }
}
