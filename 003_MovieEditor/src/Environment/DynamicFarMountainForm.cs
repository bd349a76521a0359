/*
 * Edits the list of far-mountain layers held by a KG_EnvironmentCLR and keeps three parallel
 * sequences in step: the list box items, m_editorFarMountainList and the engine's own layers,
 * where index i means the same layer in all three. Every add, delete, reorder or parameter edit
 * therefore touches the engine and the editor list together, and the list box mirrors the names.
 * Selecting an item copies its stored parameters into the panel controls while
 * m_bIsChangingSelectedIndex is set, so the controls' change handlers do not echo those values
 * back. Each handler copies the selected layer's parameters, writes one field into that copy,
 * sends it to the engine and stores it back in the list. Texture and colour dialogs are modeless:
 * they preview in the engine while open and commit, or restore the old value, when they close.
 * Items are reordered by dragging in the owner-drawn list box, which draws a red insertion line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEngineCLR;
using ResourcePack;
using MovieEditor.ResourceExplorer;

namespace MovieEditor.Environment
{
    /// <summary>
    /// 动态的
    /// </summary>
    public partial class DynamicFarMountainForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Engine-side environment; its far-mountain layer indices must match the list box and
        /// m_editorFarMountainList at all times.
        /// </summary>
        private KG_EnvironmentCLR m_environment;
        /// <summary>
        /// Appended to EditorLayer.WorkingDir to give the starting folder of the local file
        /// dialogs; it begins with a backslash, so no separator is added between the two parts.
        /// </summary>
        private const string m_strFarMountainTexPath = @"\data\source\maps_source\Texture\背景圈轴";

        /*用于开始时时的几个变量*/
        private int m_nCurrIndex;
        /// <summary>
        /// Item index under the mouse when the drag button went down. The constructor sets it to
        /// -1, MouseMove reselects it before the drag starts, and DragDrop resets it to -1.
        /// </summary>
        private int m_nSrcIndex;
        /// <summary>
        /// Set when the insertion line must be repainted. DragOver raises it when the target
        /// changes, and DrawItem clears it after drawing the line.
        /// </summary>
        private bool m_bIndexChanged;
        /// <summary>
        /// True while the drag cursor is over no item or has left the list box; DrawItem then drops
        /// the target index so that a drop does nothing.
        /// </summary>
        private bool m_bIsOutOfRegion;
        /// <summary>
        /// True when the cursor is below the last item's rectangle; the drop then appends the layer
        /// at the end instead of inserting it before the target.
        /// </summary>
        private bool m_bIsUnderButtom;

        /// <summary>
        /// Armed by a left press and consumed by the first mouse move, so one press starts at most
        /// one DoDragDrop.
        /// </summary>
        private bool m_bNeedStartDragDrop;

        /// <summary>
        /// Raised by SelectedIndexChanged while it fills the panel; all value, check and colour
        /// handlers return early while it is set.
        /// </summary>
        private bool m_bIsChangingSelectedIndex;
        /// <summary>
        /// Client coordinates of the left press; MouseMove compares against them to decide whether
        /// a drag has begun.
        /// </summary>
        private Point m_DragStartPoint;
        /*避免反复show色彩面板*/
        private bool m_bIsColorPickerDialogBeingShowed;
        /// <summary>
        /// Layer index the colour picker was opened for.
        /// </summary>
        private int m_nColorPickerLayerIndex;

        /// <summary>
        /// 是否正在显示资源浏览器
        /// </summary>
        private bool m_bIsResourceBrowserBeingShowed;
        /// <summary>
        /// Layer index the texture browser was opened for.
        /// </summary>
        private int m_nBrowserLayerIndex;
        /// <summary>
        /// 远山列表
        /// </summary>
        private List<EDITOR_FAR_MOUNTAIN_PARAM> m_editorFarMountainList;
        /// <summary>
        /// Exposes the editor-side layer list. The getter hands out the form's own List instance,
        /// so edits made through it do not reach the engine or the list box.
        /// </summary>
        public List<EDITOR_FAR_MOUNTAIN_PARAM> EditorFarmountainParam
        {
            // Returns the live list, not a copy, because List is a reference type.
            get
            {
                // Order matches the list box items and the engine layer indices.
                return m_editorFarMountainList;
            }
            // Replaces every layer: it wipes the engine, the list and the panel, then rebuilds all
            // three from the given sequence in order.
            set
            {
                // Removes the existing engine layers first; otherwise the new layers would be
                // appended after the old ones and the indices would drift apart.
                DeleteAllFarMountainParameters();
                // Each entry is added in the same position to the list box, the editor list and
                // the engine, which keeps the shared index meaning intact.
                foreach (EDITOR_FAR_MOUNTAIN_PARAM farmountainValue in value)
                {
                    // The display name comes from the layer's texture path.
                    listBox_FarMountain.Items.Add(farmountainValue.GetNameFromPath());
                    // The entry is stored in the editor list before the engine call, so both hold
                    // it at the same index.
                    m_editorFarMountainList.Add(farmountainValue);
                    // Appends the layer to the engine after converting it to the engine
                    // description type.
                    this.AddFarMountainByParams(farmountainValue);
                }
                // With no layers the panel stays cleared and disabled from
                // DeleteAllFarMountainParameters.
                if (listBox_FarMountain.Items.Count > 0)
                {
                    // Selecting the first item fires SelectedIndexChanged, which fills the panel
                    // with layer 0's values.
                    listBox_FarMountain.SetSelected(0, true);
                    // Re-enables the controls that ClearPanel disabled during the wipe.
                    this.EnablePanel();
                }
            }
        }

        /// <summary>
        /// Returns an empty string; nothing is serialised here.
        /// </summary>
        public string SaveParamToJson()
        {
            // No JSON is built from the current layers.
            return "";
        }
        /// <summary>
        /// Replaces all layers with those deserialised from a JSON array of FAR_MOUNTAIN_PARAM
        /// objects, converting each one to the editor type.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            // A null string leaves the current layers untouched, because it returns before
            // anything is deleted.
            if (json == null)
                return;
            // Clears the engine, the editor list and the panel so the loaded layers start at index
            // 0.
            DeleteAllFarMountainParameters();
            // Uses Newtonsoft.Json to turn the text into engine-style parameter records.
            List<FAR_MOUNTAIN_PARAM> farmountainValueList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<FAR_MOUNTAIN_PARAM>>(json);
            // Each record is mapped field by field; the order of the JSON array becomes the layer
            // order.
            foreach (FAR_MOUNTAIN_PARAM parameters in farmountainValueList)
            {
                // Builds the editor-side form of the record. The fields below are copied one to
                // one.
                EDITOR_FAR_MOUNTAIN_PARAM farmountainValue = new EDITOR_FAR_MOUNTAIN_PARAM();
                farmountainValue.texturePath = parameters.strTexturePath;
                farmountainValue.blendTexturePath = parameters.strBlendTexturePath;
                farmountainValue.texFactor = parameters.fTexFactor;
                farmountainValue.cylinderAngleDegree = parameters.fCylinderAngleDegree;
                farmountainValue.radius = parameters.fRadius;
                farmountainValue.height = parameters.fHeight;
                farmountainValue.botmZPos = parameters.fBotmZPos;
                farmountainValue.zRotation = parameters.fZRotation;
                farmountainValue.texCordUTiles = parameters.fTexCordUTiles;
                farmountainValue.enableTexColor = parameters.bEnableTexColor;
                farmountainValue.fogBlendFactor = parameters.fFogBlendFactor;
                farmountainValue.botmBlendHeight = parameters.fBotmBlendHeight;
                farmountainValue.speed = parameters.fSpeed;
                farmountainValue.blendTextureRatio = parameters.fBlendTextureRatio;
                // The JSON holds colours as integers; Int2Color turns them into the editor's
                // colour representation, and the same is done for the fog colour on the next line.
                farmountainValue.color = KEnvTypeUtil.Int2Color(parameters.Color);
                farmountainValue.fogColor = KEnvTypeUtil.Int2Color(parameters.FogColor);
                // Three separate up components are packed into a three-element array as x, y, z.
                farmountainValue.up = new float[] { parameters.fUpx, parameters.fUpy, parameters.fUpz };
                // The name shown in the list box is derived from the texture path.
                listBox_FarMountain.Items.Add(farmountainValue.GetNameFromPath());
                // Adds the entry to the editor list and then to the engine, keeping the two in
                // step.
                m_editorFarMountainList.Add(farmountainValue);
                // Converts the editor entry back to an engine description and appends it.
                AddFarMountainByParams(farmountainValue);
            }

            // Only when something was loaded is the first item selected and the panel enabled;
            // otherwise ClearPanel has left it disabled.
            if (listBox_FarMountain.Items.Count > 0)
            {
                // Triggers SelectedIndexChanged, which fills the panel.
                listBox_FarMountain.SetSelected(0, true);
                this.EnablePanel();
            }
        }
        /// <summary>
        /// Stores the engine environment, registers the form for environment change notifications
        /// and then loads the current layers from the engine.
        /// </summary>
        public DynamicFarMountainForm(KG_EnvironmentCLR environment)
        {
            // Must be set before GetAllFarMountainParameters runs below, because that method reads
            // the layer count from it.
            m_environment = environment;
            m_DragStartPoint = new Point();
            // The list must exist before any layer is read or added.
            m_editorFarMountainList = new List<EDITOR_FAR_MOUNTAIN_PARAM>();
            // Registers the form so that UpdateView receives events from other views.
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            // -1 marks that no item has been pressed for a drag yet.
            m_nSrcIndex = -1;

            m_bNeedStartDragDrop = false;
            m_bIsChangingSelectedIndex = false;
            m_bIsColorPickerDialogBeingShowed = false;
            // Creates the controls and wires their handlers; it has to run before the list box is
            // filled.
            InitializeComponent();
            // Fills the list box and panel from the layers the engine already holds.
            GetAllFarMountainParameters();
        }
        /// <summary>
        /// Reloads everything from the engine, discarding the editor-side copies.
        /// </summary>
        public void ReFreshView()
        {
            // Keeps the current selection if it is still in range.
            GetAllFarMountainParameters();
        }
        /// <summary>
        /// Reacts to environment events. Events raised by this form are ignored, and only
        /// ReFreshData causes a reload from the engine.
        /// </summary>
        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Skips events this form sent itself, so its own edits do not trigger a reload.
            if (pSender == this)
                return;
            switch (e.EventId)
            {
                case EnvironmentEventEventId.ReFreshData:
                    // Rebuilds the list from the engine's current layers.
                    GetAllFarMountainParameters();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns on every editing control; ClearPanel turns the same set off.
        /// </summary>
        private void EnablePanel()
        {
            numericUpDown_Angle.Enabled = true;
            numericUpDown_BlendHeight.Enabled = true;
            numericUpDown_BlendTexRatio.Enabled = true;
            numericUpDown_Height.Enabled = true;
            numericUpDown_Radius.Enabled = true;
            numericUpDown_Speed.Enabled = true;
            numericUpDown_SubColor.Enabled = true;
            numericUpDown_TexColor.Enabled = true;
            numericUpDown_TexU.Enabled = true;
            numericUpDown_YRotation.Enabled = true;
            numericUpDown_ZMin.Enabled = true;
            button_Color.Enabled = true;
            button_SubColor.Enabled = true;
            checkBoxX_TexColor.Enabled = true;
            button_TexturePath.Enabled = true;
            button_BlendTexturePath.Enabled = true;
            button_BlendTexturePathClear.Enabled = true;
            button_DeleteFarMountain.Enabled = true;
            button_EditRotation.Enabled = true;
            button_TexturePathLocal.Enabled = true;
            button_BlendTexturePathLocal.Enabled = true;
        }
        /// <summary>
        /// Resets the panel values to zero and empty paths and disables the editing controls, for
        /// the state with no selected layer.
        /// </summary>
        private void ClearPanel()
        {
            // When this runs the list box is already empty or has no selection, so the change
            // handlers triggered by these assignments stop at their index < 0 check and write
            // nothing to the engine.
            textBoxX_TexturePath.Text = "";
            textBoxX_BlendTexturePath.Text = "";
            numericUpDown_BlendTexRatio.Value = 0;
            numericUpDown_Radius.Value = 0;
            numericUpDown_Height.Value = 0;
            numericUpDown_YRotation.Value = 0;
            numericUpDown_TexU.Value = 0;
            numericUpDown_ZMin.Value = 0;
            numericUpDown_Angle.Value = 0;
            numericUpDown_BlendHeight.Value = 0;
            numericUpDown_TexColor.Value = 0;
            // Colour buttons are reset to the all-zero ARGB value.
            button_Color.BackColor = Color.FromArgb(0);
            button_SubColor.BackColor = Color.FromArgb(0);
            checkBoxX_TexColor.Checked = false;
            numericUpDown_Speed.Value = 0;

            // Disabling follows the value resets, so the user cannot edit while there is no layer
            // to edit.
            numericUpDown_Angle.Enabled = false;
            numericUpDown_BlendHeight.Enabled = false;
            numericUpDown_BlendTexRatio.Enabled = false;
            numericUpDown_Height.Enabled = false;
            numericUpDown_Radius.Enabled = false;
            numericUpDown_Speed.Enabled = false;
            numericUpDown_SubColor.Enabled = false;
            numericUpDown_TexColor.Enabled = false;
            numericUpDown_TexU.Enabled = false;
            numericUpDown_YRotation.Enabled = false;
            numericUpDown_ZMin.Enabled = false;
            button_Color.Enabled = false;
            button_SubColor.Enabled = false;
            checkBoxX_TexColor.Enabled = false;
            button_TexturePath.Enabled = false;
            button_BlendTexturePath.Enabled = false;
            button_BlendTexturePathClear.Enabled = false;
            button_DeleteFarMountain.Enabled = false;
            button_EditRotation.Enabled = false;
            button_TexturePathLocal.Enabled = false;
            button_BlendTexturePathLocal.Enabled = false;
        }

        /// <summary>
        /// Clamps a value into [nMin, nMax] before it is given to a NumericUpDown, which would
        /// otherwise reject an out-of-range Value. It sets bIsChange when it clamps and never
        /// clears it, so one flag can gather results from several calls. For example, with a range
        /// of 0 to 1 and a value of 1.5 it returns 1 and sets the flag.
        /// </summary>
        private Decimal CheckValueRange(Decimal nMax, Decimal nMin, Decimal nValue, ref bool bIsChange)
        {
            // The lower bound is checked first; with nMin above nMax the minimum would be
            // returned.
            if (nValue < nMin)
            {
                bIsChange = true;
                return nMin;
            }
            if (nValue > nMax)
            {
                bIsChange = true;
                return nMax;
            }
            // An in-range value passes through and leaves the flag unchanged.
            return nValue;
        }

        /// <summary>
        /// Copies one layer's stored parameters into the panel controls. Every numeric value is
        /// clamped to its control's range, and the layer is resent to the engine when any clamp
        /// happened.
        /// </summary>
        private void SetupParametersToPanelByIndex(int index)
        {
            // Shared by all CheckValueRange calls below; it becomes true if any single value was
            // out of range.
            bool bIsChange = false;
            // The index must be valid for m_editorFarMountainList; callers pass the list box
            // selection, which has the same indices.
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            textBoxX_TexturePath.Text = parameters.texturePath;
            textBoxX_BlendTexturePath.Text = parameters.blendTexturePath;
            // Float values are widened to decimal and clamped to each control's Minimum and
            // Maximum.
            numericUpDown_BlendTexRatio.Value = CheckValueRange(numericUpDown_BlendTexRatio.Maximum, numericUpDown_BlendTexRatio.Minimum, (Decimal)parameters.blendTextureRatio, ref bIsChange);
            numericUpDown_Radius.Value = CheckValueRange(numericUpDown_Radius.Maximum, numericUpDown_Radius.Minimum, (Decimal)parameters.radius, ref bIsChange);
            numericUpDown_Height.Value = CheckValueRange(numericUpDown_Height.Maximum, numericUpDown_Height.Minimum, (Decimal)parameters.height, ref bIsChange);
            // The control shown as Y rotation is filled from the zRotation field.
            numericUpDown_YRotation.Value = CheckValueRange(numericUpDown_YRotation.Maximum, numericUpDown_YRotation.Minimum, (Decimal)parameters.zRotation, ref bIsChange);
            numericUpDown_TexU.Value = CheckValueRange(numericUpDown_TexU.Maximum, numericUpDown_TexU.Minimum, (Decimal)parameters.texCordUTiles, ref bIsChange);
            // The ZMin control shows botmZPos.
            numericUpDown_ZMin.Value = CheckValueRange(numericUpDown_ZMin.Maximum, numericUpDown_ZMin.Minimum, (Decimal)parameters.botmZPos, ref bIsChange);
            numericUpDown_Angle.Value = CheckValueRange(numericUpDown_Angle.Maximum, numericUpDown_Angle.Minimum, (Decimal)parameters.cylinderAngleDegree, ref bIsChange);
            numericUpDown_BlendHeight.Value = CheckValueRange(numericUpDown_BlendHeight.Maximum, numericUpDown_BlendHeight.Minimum, (Decimal)parameters.botmBlendHeight, ref bIsChange);
            // The texture colour factor control holds texFactor, and the next line's sub colour
            // control holds fogBlendFactor.
            numericUpDown_TexColor.Value = CheckValueRange(numericUpDown_TexColor.Maximum, numericUpDown_TexColor.Minimum, (Decimal)parameters.texFactor, ref bIsChange);
            numericUpDown_SubColor.Value = CheckValueRange(numericUpDown_SubColor.Maximum, numericUpDown_SubColor.Minimum, (Decimal)parameters.fogBlendFactor, ref bIsChange);
            // The colours are shown as the buttons' back colours, passing through the integer ARGB
            // form.
            button_Color.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(parameters.color));
            button_SubColor.BackColor = Color.FromArgb(KEnvTypeUtil.Color2Int(parameters.fogColor));
            numericUpDown_Speed.Value = CheckValueRange(numericUpDown_Speed.Maximum, numericUpDown_Speed.Minimum, (Decimal)parameters.speed, ref bIsChange);
            // enableTexColor is stored as an integer, and only 1 counts as checked.
            checkBoxX_TexColor.Checked = parameters.enableTexColor == 1;
            // Sends the layer's stored parameters to the engine at this index when a clamp took
            // place.
            if (bIsChange)
                SetFarMountainByParams(parameters, (uint)index);
        }

        /// <summary>
        /// Rebuilds the list box and editor list from the engine, then restores the previous
        /// selection if possible. Any exception is shown in a message box rather than thrown on.
        /// </summary>
        private void GetAllFarMountainParameters()
        {
            // The count is read once; the loop below reads layers 0 to uCount - 1.
            uint uCount = m_environment.GetFarMountainCount();
            try
            {
                // Saved before clearing, because clearing the items resets SelectedIndex.
                int nSelectedIndex = listBox_FarMountain.SelectedIndex;
                // Removes the selection first so the later SetSelected raises
                // SelectedIndexChanged.
                listBox_FarMountain.ClearSelected();
                if (listBox_FarMountain.Items.Count > 0)
                    listBox_FarMountain.Items.Clear();
                // The editor list is rebuilt entirely from the engine's values.
                m_editorFarMountainList.Clear();
                for (uint i = 0; i < uCount; ++i)
                {
                    // Filled by the engine through the ref argument and then converted to the
                    // editor type.
                    EnvFarMountainDescCLR parameters = new EnvFarMountainDescCLR();
                    m_environment.GetFarMountainParameters(ref parameters, i);
                    EDITOR_FAR_MOUNTAIN_PARAM farmountainValue = KEnvTypeUtil.FarMountainParam2Editor(parameters);
                    m_editorFarMountainList.Add(farmountainValue);
                    // Derives the display name from the texture path; the list box then shows
                    // strName.
                    String strName = farmountainValue.GetNameFromPath();
                    listBox_FarMountain.Items.Add(farmountainValue.strName);
                }
                if (uCount > 0)
                {
                    // Keeps the old selection only if it still exists. For example, a selection of
                    // 4 with 3 layers now present falls back to 0.
                    nSelectedIndex = (nSelectedIndex >= 0 && nSelectedIndex < uCount) ? nSelectedIndex : 0;
                    // Fires SelectedIndexChanged, which fills the panel under the suppress flag.
                    listBox_FarMountain.SetSelected(nSelectedIndex, true);
                    // Fills the panel again directly, since SelectedIndexChanged may not fire if
                    // the index did not change.
                    SetupParametersToPanelByIndex(nSelectedIndex);
                    this.EnablePanel();
                }
                else
                {
                    // Blanks and disables the panel when the engine has no layers.
                    this.ClearPanel();
                }
            }
            catch (Exception error)
            {
                // Exceptions from the engine calls or control updates end up here.
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }
        /// <summary>
        /// Removes every layer from the engine, the editor list and the list box, then clears the
        /// panel.
        /// </summary>
        private void DeleteAllFarMountainParameters()
        {
            // The count is taken once, and index 0 is deleted that many times; the engine's layers
            // shift down after each delete. For 3 layers, index 0 is deleted three times.
            uint uCount = m_environment.GetFarMountainCount();
            while (uCount > 0)
            {
                uCount--;
                m_environment.DeleteFarMountain(0);
            }
            m_editorFarMountainList.Clear();
            // The list box is emptied before ClearPanel, so the change handlers it triggers find
            // no selection and do nothing.
            listBox_FarMountain.Items.Clear();
            ClearPanel();
        }
        /// <summary>
        /// Appends one layer to the engine after converting the editor form to the engine
        /// description.
        /// </summary>
        private void AddFarMountainByParams(EDITOR_FAR_MOUNTAIN_PARAM parameters)
        {
            EnvFarMountainDescCLR value = KEnvTypeUtil.Editor2FarMountainParam(parameters);
            m_environment.AddFarMountain(value);
        }
        /// <summary>
        /// Inserts a layer at uIndex in the engine; the drag-and-drop reorder uses it.
        /// </summary>
        private void InsertFarMountainByParams(EDITOR_FAR_MOUNTAIN_PARAM parameters, uint uIndex)
        {
            EnvFarMountainDescCLR value = KEnvTypeUtil.Editor2FarMountainParam(parameters);
            m_environment.InsertFarMountain(uIndex, value);
        }
        /// <summary>
        /// Overwrites the engine layer at uIndex with the converted parameters; every edit handler
        /// goes through here.
        /// </summary>
        private void SetFarMountainByParams(EDITOR_FAR_MOUNTAIN_PARAM parameters, uint uIndex)
        {
            EnvFarMountainDescCLR value = KEnvTypeUtil.Editor2FarMountainParam(parameters);
            m_environment.SetFarMountainParameters(value, uIndex);
        }
        /// <summary>
        /// Indexes m_editorFarMountainList directly, so an index out of range throws.
        /// </summary>
        private EDITOR_FAR_MOUNTAIN_PARAM GetEditorFarMountainParams(int nIndex)
        {
            return m_editorFarMountainList[nIndex];
        }
        /// <summary>
        /// Stores an edited entry back at the same position in the editor list.
        /// </summary>
        private void SetEditorFarMountainParams(int nIndex, EDITOR_FAR_MOUNTAIN_PARAM parameter)
        {
            m_editorFarMountainList[nIndex] = parameter;
        }


        /// <summary>
        /// Appends a layer using the engine's field-by-field overload, taking the values straight
        /// from a FAR_MOUNTAIN_PARAM record.
        /// </summary>
        private void AddFarMountainByParams(FAR_MOUNTAIN_PARAM parameters)
        {
            m_environment.AddFarMountain(parameters.strTexturePath, parameters.strBlendTexturePath, parameters.fTexFactor, parameters.fCylinderAngleDegree, parameters.fRadius, parameters.fHeight, parameters.fBotmZPos, parameters.fZRotation, parameters.fTexCordUTiles, parameters.bEnableTexColor, parameters.fFogBlendFactor, parameters.fBotmBlendHeight, parameters.fSpeed, parameters.fBlendTextureRatio, parameters.Color, parameters.FogColor, parameters.fUpx, parameters.fUpy, parameters.fUpz);
        }
        /// <summary>
        /// Inserts a layer at the given index using the field-by-field engine overload.
        /// </summary>
        private void InsertFarMountainByParams(FAR_MOUNTAIN_PARAM parameters, uint index)
        {
            m_environment.InsertFarMountain(index, parameters.strTexturePath, parameters.strBlendTexturePath, parameters.fTexFactor, parameters.fCylinderAngleDegree, parameters.fRadius, parameters.fHeight, parameters.fBotmZPos, parameters.fZRotation, parameters.fTexCordUTiles, parameters.bEnableTexColor, parameters.fFogBlendFactor, parameters.fBotmBlendHeight, parameters.fSpeed, parameters.fBlendTextureRatio, parameters.Color, parameters.FogColor, parameters.fUpx, parameters.fUpy, parameters.fUpz);
        }
        /// <summary>
        /// Overwrites the layer at the given index, with the index passed last in the
        /// field-by-field engine overload.
        /// </summary>
        private void SetFarMountainByParams(FAR_MOUNTAIN_PARAM parameters, uint index)
        {
            m_environment.SetFarMountainParamters(parameters.strTexturePath, parameters.strBlendTexturePath, parameters.fTexFactor, parameters.fCylinderAngleDegree, parameters.fRadius, parameters.fHeight, parameters.fBotmZPos, parameters.fZRotation, parameters.fTexCordUTiles, parameters.bEnableTexColor, parameters.fFogBlendFactor, parameters.fBotmBlendHeight, parameters.fSpeed, parameters.fBlendTextureRatio, parameters.Color, parameters.FogColor, parameters.fUpx, parameters.fUpy, parameters.fUpz, index);
        }

        #region 拖动项后的排序
        /// <summary>
        /// Arms a possible drag. A left press on a list that has a selection resets the drop state
        /// and records where the press happened and which item was selected.
        /// </summary>
        private void listBox_FarMountain_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox theListBox = (ListBox)sender;
            // Without a selected item there is nothing to drag.
            if (theListBox.SelectedItem == null)
                return;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // -1 means no drop target yet.
                m_nCurrIndex = -1;
                m_bIndexChanged = false;
                m_bIsOutOfRegion = false;
                m_bIsUnderButtom = false;
                m_bNeedStartDragDrop = true;

                m_DragStartPoint.X = e.X;
                m_DragStartPoint.Y = e.Y;
                // Remembered so MouseMove can restore this item as the dragged one.
                m_nSrcIndex = theListBox.SelectedIndex;
            }
        }
        /// <summary>
        /// Starts the drag on the first movement after an armed press. Any change of even one pixel
        /// in either axis counts.
        /// </summary>
        private void listBox_FarMountain_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox theListBox = (ListBox)sender;
            if (m_bNeedStartDragDrop)
            {
                if (Math.Abs(m_DragStartPoint.X - e.X) > 0 || Math.Abs(m_DragStartPoint.Y - e.Y) > 0)
                {
                    // If the selection moved since the press, it is put back on the pressed item
                    // so that item is the one dragged.
                    if (m_nSrcIndex != -1)
                    {
                        if (m_nSrcIndex != theListBox.SelectedIndex)
                            theListBox.SelectedIndex = m_nSrcIndex;
                    }
                    // Cleared before DoDragDrop so later moves do not start a second drag.
                    m_bNeedStartDragDrop = false;
                    // DoDragDrop runs until the drop or cancel, with the selected item as the
                    // data.
                    theListBox.DoDragDrop(theListBox.SelectedItem, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Tracks the drop target under the cursor and asks for repaints so DrawItem can draw the
        /// insertion line at the right item.
        /// </summary>
        private void listBox_FarMountain_DragOver(object sender, DragEventArgs e)
        {
            ListBox theListBox = (ListBox)sender;
            // Shows the move cursor everywhere over the list box.
            e.Effect = DragDropEffects.Move;
            // Drag event coordinates are in screen space, so they are converted before
            // hit-testing.
            Point point = theListBox.PointToClient(new Point(e.X, e.Y));
            int index = theListBox.IndexFromPoint(point);
            // A negative index means no item under the cursor; the target is marked as lost and
            // nothing is repainted.
            if (index < 0)
            {
                m_bIsOutOfRegion = true;
                return;
            }
            m_bIsOutOfRegion = false;
            Rectangle itemRect = theListBox.GetItemRectangle(index);
            // Only the last item can have the "below the bottom" state, which means append at the
            // end.
            if (index == theListBox.Items.Count - 1)
            {
                // The cursor is below the last item's rectangle; the change is marked once on
                // entering that state.
                if (itemRect.Bottom < point.Y)//下方
                {
                    if (!m_bIsUnderButtom)
                    {
                        m_bIsUnderButtom = true;
                        m_bIndexChanged = true;
                    }
                }
                else if (m_bIsUnderButtom)//位置发生改变
                {
                    // Moving back over the last item leaves the append state, and the line must
                    // move to its top edge.
                    m_bIsUnderButtom = false;
                    m_bIndexChanged = true;
                }
            }
            else m_bIsUnderButtom = false;
            // Same target and no state change: nothing to repaint.
            if (m_nCurrIndex == index && !m_bIndexChanged)
                return;
            m_bIndexChanged = true;
            // Repaints the old target so its line is erased, then the new one so the line is drawn
            // there.
            if (m_nCurrIndex >= 0)
                theListBox.Invalidate(theListBox.GetItemRectangle(m_nCurrIndex));
            theListBox.Invalidate(itemRect);
            m_nCurrIndex = index;
        }

        /// <summary>
        /// Moves the dragged layer to the drop position in the list box, the editor list and the
        /// engine. It removes the layer first and then inserts or appends it.
        /// </summary>
        private void listBox_FarMountain_DragDrop(object sender, DragEventArgs e)
        {
            ListBox theListBox = (ListBox)sender;
            // A lost target, for example after DragLeave, makes the drop do nothing.
            if (m_nCurrIndex < 0)
                return;
            // Dropping on the item itself, or on the line above the next item, leaves the order
            // unchanged. For example, when item 2 is dropped above item 3 it would land where it
            // already is.
            if (theListBox.SelectedIndex == m_nCurrIndex || (theListBox.SelectedIndex == m_nCurrIndex - 1 && !m_bIsUnderButtom))
            {
                theListBox.Invalidate(theListBox.GetItemRectangle(m_nCurrIndex));
                m_nCurrIndex = -1;
                return;
            }
            // The selection is still the dragged item, because MouseMove reselected it before the
            // drag began.
            int nSrcIndex = theListBox.SelectedIndex;
            object objSelected = theListBox.Items[nSrcIndex];
            // Clears the remembered press index now that the drag has ended.
            m_nSrcIndex = -1;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(nSrcIndex);
            // The layer leaves all three sequences at the same index before it is re-added, so
            // they stay aligned.
            theListBox.Items.RemoveAt(nSrcIndex);
            m_editorFarMountainList.RemoveAt(nSrcIndex);
            m_environment.DeleteFarMountain((uint)nSrcIndex);
            // The append state puts the layer at the end of all three sequences.
            if (m_bIsUnderButtom)
            {
                theListBox.Items.Add(objSelected);
                m_editorFarMountainList.Add(parameters);
                AddFarMountainByParams(parameters);
            }
            else if (m_nCurrIndex > nSrcIndex)
            {
                // Removing an earlier item shifts later ones up by one, so the target drops by
                // one. For example, moving item 1 above item 3 with 5 items lands it at index 2,
                // between the old items 2 and 3.
                m_nCurrIndex--;
                theListBox.Items.Insert(m_nCurrIndex, objSelected);
                m_editorFarMountainList.Insert(m_nCurrIndex, parameters);
                InsertFarMountainByParams(parameters, (uint)m_nCurrIndex);
            }
            else
            {
                // A target before the source is not shifted by the removal. For example, moving
                // item 3 above item 1 inserts it at 1.
                theListBox.Items.Insert(m_nCurrIndex, objSelected);
                m_editorFarMountainList.Insert(m_nCurrIndex, parameters);
                InsertFarMountainByParams(parameters, (uint)m_nCurrIndex);
            }
            // Selects the moved item, which fills the panel through SelectedIndexChanged.
            theListBox.SelectedIndex = m_nCurrIndex;
            theListBox.Invalidate(theListBox.GetItemRectangle(m_nCurrIndex));
            // Resets the target so a stray repaint draws no line.
            m_nCurrIndex = -1;
        }


        #endregion
        /// <summary>
        /// Draws each item of the owner-drawn list box, and during a drag a 2-pixel red line at the
        /// drop position.
        /// </summary>
        private void listBox_FarMountain_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Negative indices are skipped, since they name no item.
            if (e.Index < 0)
                return;
            
            e.DrawBackground();
            e.DrawFocusRectangle();
            // When the cursor has left the items, the target is dropped here; DragDrop then sees
            // -1.
            if (m_bIsOutOfRegion)
                m_nCurrIndex = -1;
            // The line is drawn only when the target has changed and this is the target item; the
            // flag is cleared afterwards.
            if (m_bIndexChanged && m_nCurrIndex == e.Index)
            {
                m_bIndexChanged = false;
                // In the append state the line is drawn along the bottom of the last item;
                // otherwise it goes along the top of the target item.
                if (m_bIsUnderButtom)
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2), new Point(e.Bounds.X, e.Bounds.Bottom - 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Bottom - 1));
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2), new Point(e.Bounds.X, e.Bounds.Y + 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 1));
                }
            }
            // Text is centred vertically in the item's bounds.
            StringFormat strFormat = StringFormat.GenericDefault;
            strFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, strFormat);
        }

        /// <summary>
        /// Sizes each variable-height item to its measured text and widens the list box's
        /// horizontal scroll extent to fit the widest item.
        /// </summary>
        private void listBox_FarMountain_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            ListBox theListBox = (ListBox)sender;
            // Indices beyond the current items are ignored.
            if (e.Index >= theListBox.Items.Count)
                return;
            SizeF sz = e.Graphics.MeasureString(theListBox.Items[e.Index].ToString(), theListBox.Font);
            // Rounding up keeps the text from being clipped. For example, a measured width of 80.2
            // gives 81.
            e.ItemWidth = (int)Math.Ceiling(sz.Width);
            e.ItemHeight = (int)Math.Ceiling(sz.Height);
            // With a single item the extent is set to that item's width, even if a wider extent
            // was kept from earlier items.
            if (theListBox.Items.Count == 1)
                theListBox.HorizontalExtent = e.ItemWidth;
            // The extent only grows here; the delete handler resets it to 0.
            if (e.ItemWidth > theListBox.HorizontalExtent)
            {
                theListBox.HorizontalExtent = e.ItemWidth;
            }
        }

        /// <summary>
        /// Marks the cursor as outside and repaints the old target, so DrawItem removes the line
        /// and clears the target.
        /// </summary>
        private void listBox_FarMountain_DragLeave(object sender, EventArgs e)
        {
            ListBox theListBox = (ListBox)sender;
            m_bIsOutOfRegion = true;
            if (m_nCurrIndex >= 0)
                theListBox.Invalidate(theListBox.GetItemRectangle(m_nCurrIndex));
        }

        /// <summary>
        /// Fills the panel from the newly selected layer with the suppress flag raised, so the
        /// value handlers ignore the programmatic updates.
        /// </summary>
        private void listBox_FarMountain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            // Nothing is done when the list is empty.
            if (listBox.Items.Count == 0)
                return;
            if (listBox.SelectedIndex >= 0)
            {
                // The flag must be raised before SetupParametersToPanelByIndex, or each Value
                // assignment would write back to the engine.
                m_bIsChangingSelectedIndex = true;
                SetupParametersToPanelByIndex(listBox.SelectedIndex);
                m_bIsChangingSelectedIndex = false;
            }
        }
        #region 按钮
        //添加，删除
        private void button_AddFarMountain_Click(object sender, EventArgs e)
        {
            // The first layer re-enables the controls that ClearPanel disabled.
            if (listBox_FarMountain.Items.Count == 0)
                EnablePanel();
            // New layers start from a fixed set of constructor values, including a default texture
            // path and name.
            EDITOR_FAR_MOUNTAIN_PARAM parameter = new EDITOR_FAR_MOUNTAIN_PARAM
                ("farmountain01",
                "data\\public\\FarMountain\\Texture\\farmountain01.tga",
                "",
                -3038360,
                -1,
                0,
                300000,
                50000,
                0,
                15,
                0,
                360,
                0,
                0,
                1,
                0,
                0,
                0,
                1,
                0
                );
            // The new layer is appended to the editor list and the engine at the same new last
            // index.
            m_editorFarMountainList.Add(parameter);AddFarMountainByParams(parameter);
            listBox_FarMountain.Items.Add(parameter.strName);
            // Selecting the new item fills the panel with its values.
            listBox_FarMountain.SetSelected(listBox_FarMountain.Items.Count-1, true);
        }
        /// <summary>
        /// Deletes the selected layer from all three sequences and then picks a neighbouring item
        /// or clears the panel.
        /// </summary>
        private void button_DeleteFarMountain_Click(object sender, EventArgs e)
        {
            // Without a selection there is nothing to delete.
            int nIndex = listBox_FarMountain.SelectedIndex;
            if (nIndex<0)
                return;
            // The same index is removed from the editor list, the engine and the list box, keeping
            // them aligned.
            m_editorFarMountainList.RemoveAt(nIndex);
            m_environment.DeleteFarMountain((uint)nIndex);
            listBox_FarMountain.Items.RemoveAt(nIndex);
            /*SetSelected to index larger than item count*/
            if (nIndex < listBox_FarMountain.Items.Count)
                listBox_FarMountain.SetSelected(nIndex, true);
            else if (listBox_FarMountain.Items.Count == 0)
                ClearPanel();
            else listBox_FarMountain.SetSelected(listBox_FarMountain.Items.Count - 1, true);
            // Resets the scroll width; later measuring can grow it again.
            listBox_FarMountain.HorizontalExtent = 0;
            listBox_FarMountain.Refresh();
        }
        #endregion

        /*NumericUpDown ValueChanged Event Things*/
        //混合度
        private void numericUpDown_BlendTexRatio_ValueChanged(object sender, EventArgs e)
        {
            // Pushes the edited blend texture ratio to the selected layer. Like the other value
            // handlers, it skips with no selection or while the panel is being filled.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            // Set only during SelectedIndexChanged, when the value came from the stored parameters
            // rather than the user.
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                // The decimal control value is narrowed to float for storage.
                parameters.blendTextureRatio = (float)numericUpDown.Value;
                // The engine is updated first, then the edited entry is stored back in the editor
                // list.
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        //半径，位置，绕Z轴旋转角度
        private void numericUpDown_Radius_ValueChanged(object sender, EventArgs e)
        {
            // The radius control writes the radius field of the selected layer.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.radius = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_Height_ValueChanged(object sender, EventArgs e)
        {
            // The height control writes the height field.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.height = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_YRotation_ValueChanged(object sender, EventArgs e)
        {
            // The control labelled Y rotation writes the zRotation field.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.zRotation = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_TexU_ValueChanged(object sender, EventArgs e)
        {
            // The TexU control writes texCordUTiles.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.texCordUTiles = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_ZMin_ValueChanged(object sender, EventArgs e)
        {
            // The ZMin control writes botmZPos.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.botmZPos = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_Angle_ValueChanged(object sender, EventArgs e)
        {
            // The angle control writes cylinderAngleDegree.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.cylinderAngleDegree = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        //融合高度，融合颜色，贴图颜色，贴图颜色因数，颜色因数，速度
        private void numericUpDown_BlendHeight_ValueChanged(object sender, EventArgs e)
        {
            // The blend height control writes botmBlendHeight.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.botmBlendHeight = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_SubColor_ValueChanged(object sender, EventArgs e)
        {
            // The sub colour factor control writes fogBlendFactor.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.fogBlendFactor = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_TexColor_ValueChanged(object sender, EventArgs e)
        {
            // The texture colour factor control writes texFactor.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.texFactor = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }
        private void numericUpDown_Speed_ValueChanged(object sender, EventArgs e)
        {
            // The speed control writes speed.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                NumericUpDown numericUpDown = (NumericUpDown)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.speed = (float)numericUpDown.Value;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index, parameters);
            }
        }

        /*CheckBoxX Chcked Change Event*/
        private void checkBoxX_TexColor_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the check box as enableTexColor, 1 when checked and 0 otherwise, matching how
            // the panel reads it back.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsChangingSelectedIndex)
                return;
            else
            {
                DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                parameters.enableTexColor = checkBoxX.Checked ? 1 : 0;
                SetFarMountainByParams(parameters, (uint)index);
                SetEditorFarMountainParams(index,parameters);
            }
        }

        /// <summary>
        /// Merges the official far-mountain texture pack and the custom resource pack into one
        /// texture-type pack for the browser.
        /// </summary>
        private KResourcePack GetFarMountainTexturePack()
        {
            KResourcePack FarMountainTexturePack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理\场景纹理\背景圈轴");
            KResourcePack localTexturePack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源");
            KResourcePack resPack = new KResourcePack();
            resPack.ResourceType = ResourceType.ERT_TEXTURE;
            resPack.AddResourcePack(FarMountainTexturePack);
            resPack.AddResourcePack(localTexturePack);
            return resPack;
        }

        //选择贴图
        private void button_TexturePath_Click(object sender, EventArgs e)
        {
            // Opens a modeless texture browser for the selected layer's main texture. Its events
            // preview and then commit the choice.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            // The flag is shared by both texture browsers and the local file buttons, so only one
            // browser is open at a time.
            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            // The layer index is captured so the browser's callbacks edit that layer even if the
            // selection changes meanwhile.
            m_nBrowserLayerIndex = index;
            string strPath = GetEditorFarMountainParams(index).texturePath;
            // Surrounding spaces are removed before the resource lookup.
            strPath = strPath.Trim();
            KResourcePack resPack = GetFarMountainTexturePack();
            KResourceInfo resInfo = ResourceHelper.Instance.GetResource(strPath);
            // A path not known to the resource helper is wrapped in a new info object so the
            // browser still gets the old value.
            if (resInfo == null)
            {
                resInfo = new KResourceInfo();
                resInfo.Path = strPath;
            }

            TextureBrowser dlgResource = new TextureBrowser();
            dlgResource.Init(resPack, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            // The old and selected values start equal; on close the old value is restored unless
            // the result is OK.
            dlgResource.OldResourceInfo = resInfo;
            dlgResource.SelectResourceInfo = resInfo;
            dlgResource.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterSelectChangeEvent_TexturePath);
            dlgResource.FormClosing += new FormClosingEventHandler(FormClosing_TexturePath);
            dlgResource.Text = dlgResource.Text + "--" + labelX_TexturePath.Text;
            // Show, not ShowDialog, so the form stays usable while the browser is open.
            dlgResource.Show(this);
        }
        /// <summary>
        /// Previews each browsed texture on the engine layer. The editor list is not updated here,
        /// so closing without OK can return to the stored path.
        /// </summary>
        private void AfterSelectChangeEvent_TexturePath(object sender, ResourceSelectChangeEventArgs e)
        {
            int index = m_nBrowserLayerIndex;
            // The captured index may be out of range if layers were removed while the browser was
            // open.
            if (e.NewValue == null || index < 0 || index >= m_editorFarMountainList.Count)
                return;
            KResourceInfo resInfo = e.NewValue as KResourceInfo;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            parameters.texturePath = resInfo.Path;
            SetFarMountainByParams(parameters, (uint)index);
        }
        /// <summary>
        /// Commits the chosen texture or restores the old one, then updates the list name and, if
        /// the layer is still selected, the path text box.
        /// </summary>
        private void FormClosing_TexturePath(object sender, FormClosingEventArgs e)
        {
            // Cleared first so another browser can be opened even if this handler returns early.
            m_bIsResourceBrowserBeingShowed = false;
            int index = m_nBrowserLayerIndex;
            TextureBrowser dlg = sender as TextureBrowser;
            if (dlg.SelectResourceInfo.Path == null || index < 0 || index >= m_editorFarMountainList.Count)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            // OK keeps the browsed path; any other result puts back the path the browser was
            // opened with.
            if (DialogResult.OK == dlg.DialogResult)
            {
                parameters.texturePath = dlg.SelectResourceInfo.Path;
            }
            else
            {
                parameters.texturePath = dlg.OldResourceInfo.Path;
            }
            // Both the engine and the editor list receive the final value, ending the preview.
            SetFarMountainByParams(parameters, (uint)index);
            SetEditorFarMountainParams(index, parameters);
            // The name is derived from the new path before the list item text is replaced.
            parameters.GetNameFromPath();
            listBox_FarMountain.Items[index] = parameters.strName;
            if (index == listBox_FarMountain.SelectedIndex)
                this.textBoxX_TexturePath.Text = parameters.texturePath;
        }
        //选择混合贴图
        private void button_BlendTexturePath_Click(object sender, EventArgs e)
        {
            // Opens a modeless browser for the blend texture, following the same flow as the main
            // texture browser.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            m_nBrowserLayerIndex = index;
            string strPath = GetEditorFarMountainParams(index).blendTexturePath;
            strPath = strPath.Trim();
            KResourcePack resPack = GetFarMountainTexturePack();
            KResourceInfo resInfo = ResourceHelper.Instance.GetResource(strPath);
            if (resInfo == null)
            {
                resInfo = new KResourceInfo();
                resInfo.Path = strPath;
            }

            TextureBrowser dlgResource = new TextureBrowser();
            dlgResource.Init(resPack, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            dlgResource.OldResourceInfo = resInfo;
            dlgResource.SelectResourceInfo = resInfo;
            dlgResource.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterSelectChangeEvent_BlendTexturePath);
            dlgResource.FormClosing += new FormClosingEventHandler(FormClosing_BlendTexturePath);
            dlgResource.Text = dlgResource.Text + "--" + this.labelX_TexturePath.Text;
            dlgResource.Show(this);
        }
        /// <summary>
        /// Previews the browsed blend texture on the engine layer without storing it in the editor
        /// list.
        /// </summary>
        private void AfterSelectChangeEvent_BlendTexturePath(object sender, ResourceSelectChangeEventArgs e)
        {
            int index = m_nBrowserLayerIndex;
            if (e.NewValue == null || index < 0 || index >= m_editorFarMountainList.Count)
                return;
            KResourceInfo resInfo = e.NewValue as KResourceInfo;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            parameters.blendTexturePath = resInfo.Path;
            SetFarMountainByParams(parameters, (uint)index);
        }
        /// <summary>
        /// Commits or restores the blend texture path when the browser closes, then updates the
        /// text box if the layer is still selected.
        /// </summary>
        private void FormClosing_BlendTexturePath(object sender, FormClosingEventArgs e)
        {
            m_bIsResourceBrowserBeingShowed = false;
            int index = m_nBrowserLayerIndex;
            TextureBrowser dlg = sender as TextureBrowser;
            if (dlg.SelectResourceInfo.Path == null || index < 0 || index >= m_editorFarMountainList.Count)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            if (DialogResult.OK == dlg.DialogResult)
            {
                parameters.blendTexturePath = dlg.SelectResourceInfo.Path;
            }
            else
            {
                parameters.blendTexturePath = dlg.OldResourceInfo.Path;
            }
            SetFarMountainByParams(parameters, (uint)index);
            SetEditorFarMountainParams(index, parameters);
            if (index == listBox_FarMountain.SelectedIndex)
                this.textBoxX_BlendTexturePath.Text = parameters.blendTexturePath;
        }
        //清除混合贴图
        private void button_BlendTexturePathClear_Click(object sender, EventArgs e)
        {
            // Empties the selected layer's blend texture path in the text box, the editor list and
            // the engine at once.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            parameters.blendTexturePath = "";
            this.textBoxX_BlendTexturePath.Text = "";
            SetEditorFarMountainParams(index, parameters);
            SetFarMountainByParams(parameters, (uint)index);
        }

        /*选择贴图相关颜色*/
        //贴图颜色
        private void button_Color_Click(object sender, EventArgs e)
        {
            // Opens a modeless colour picker for the selected layer's colour, starting from the
            // button's current back colour.
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            // One picker at a time; the flag is shared with the sub colour button.
            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;
            // Captured so later colour events edit this layer even if the selection moves.
            m_nColorPickerLayerIndex = listBox_FarMountain.SelectedIndex;
            /*创建ColorPickerDialog*/ 
            EditorControl.ColorPickerDialog dlg = new EditorControl.ColorPickerDialog();
            dlg.Text = dlg.Text + "--" + this.labelX_Color.Text;
            dlg.colorOld = button_Color.BackColor;
            dlg.colorNew = button_Color.BackColor;
            // Called after both colours are set so the dialog reflects them.
            dlg.updateValue();
            dlg.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvnet_Color);
            dlg.FormClosing += new FormClosingEventHandler(FormClosing_Color);
            dlg.Show(this);
        }
        /// <summary>
        /// Previews the picked colour on the engine layer only; the editor list keeps the earlier
        /// colour until the picker closes.
        /// </summary>
        private void AfterChangeEvnet_Color(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int index = m_nColorPickerLayerIndex;
            if (index < 0 || index >= m_editorFarMountainList.Count)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            // The colour becomes an ARGB integer and is then converted to the stored colour form.
            int nValue = e.NewColor.ToArgb();
            parameters.color = KEnvTypeUtil.Int2Color(nValue);
            SetFarMountainByParams(parameters, (uint)index);
        }
        /// <summary>
        /// Keeps the new colour on OK or restores the old one otherwise. It updates the button if
        /// the layer is still selected, then stores the colour in the editor list and the engine.
        /// </summary>
        private void FormClosing_Color(object sender, FormClosingEventArgs e)
        {
            // Any exception while closing is swallowed, so closing the picker never throws.
            try
            {
                m_bIsColorPickerDialogBeingShowed = false;
                EditorControl.ColorPickerDialog dlg = sender as EditorControl.ColorPickerDialog;
                int index = m_nColorPickerLayerIndex;
                if (index < 0 || index >= m_editorFarMountainList.Count)
                    return;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                // The dialog's result decides between the picked colour and the colour it was
                // opened with.
                Color color = dlg.DialogResult == DialogResult.OK ? dlg.colorNew : dlg.colorOld;
                if (index == listBox_FarMountain.SelectedIndex)
                    button_Color.BackColor = color;
                int nValue = color.ToArgb();
                parameters.color = KEnvTypeUtil.Int2Color(nValue);
                SetEditorFarMountainParams(index, parameters);
                SetFarMountainByParams(parameters, (uint)index);
            }
            catch { }
        }
        //底部颜色
        private void button_SubColor_Click(object sender, EventArgs e)
        {
            // Opens a modeless colour picker for the selected layer's fog colour, which is shown
            // on the sub colour button.
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;
            m_nColorPickerLayerIndex = listBox_FarMountain.SelectedIndex;
            /*创建ColorPickerDialog*/ 
            EditorControl.ColorPickerDialog dlg = new EditorControl.ColorPickerDialog();
            dlg.Text = dlg.Text + "--" + this.labelX_SubColor.Text;
            dlg.colorOld = button_SubColor.BackColor;
            dlg.colorNew = button_SubColor.BackColor;
            dlg.updateValue();
            dlg.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvnet_SubColor);
            dlg.FormClosing += new FormClosingEventHandler(FormClosing_SubColor);
            dlg.Show(this);
        }
        /// <summary>
        /// Previews the picked fog colour on the engine layer only.
        /// </summary>
        private void AfterChangeEvnet_SubColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int index = m_nColorPickerLayerIndex;
            if (index < 0 || index >= m_editorFarMountainList.Count)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            int nValue = e.NewColor.ToArgb();
            parameters.fogColor = KEnvTypeUtil.Int2Color(nValue);
            SetFarMountainByParams(parameters, (uint)index);
        }
        /// <summary>
        /// Commits or restores the fog colour on close, following the same steps as
        /// FormClosing_Color.
        /// </summary>
        private void FormClosing_SubColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_bIsColorPickerDialogBeingShowed = false;
                EditorControl.ColorPickerDialog dlg = sender as EditorControl.ColorPickerDialog;
                int index = m_nColorPickerLayerIndex;
                if (index < 0 || index >= m_editorFarMountainList.Count)
                    return;
                EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
                Color color = dlg.DialogResult == DialogResult.OK ? dlg.colorNew : dlg.colorOld;
                if (index == listBox_FarMountain.SelectedIndex)
                    button_SubColor.BackColor = color;
                int nValue = color.ToArgb();
                parameters.fogColor = KEnvTypeUtil.Int2Color(nValue);
                SetEditorFarMountainParams(index, parameters);
                SetFarMountainByParams(parameters, (uint)index);
            }
            catch { }
        }

        //远景贴图选择
        private void button_TexturePathLocal_Click(object sender, EventArgs e)
        {
            // Picks the main texture from a modal file dialog. A file is used only if it lies
            // under the working directory, and it is stored with that prefix removed.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            // Blocked while a texture browser is open, since that browser will overwrite the same
            // layer when it closes.
            if (m_bIsResourceBrowserBeingShowed)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            //选择贴图文件
            
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "打开-远山贴图";
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strFarMountainTexPath;
            // Offers TGA first, then DDS, then all files; FilterIndex 1 selects TGA.
            openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            // The prefix test ignores case; a file elsewhere is ignored without a message.
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // The stored path is the file name with the working directory prefix removed,
                // keeping the leading separator. For example, WorkingDir + "\data\a.tga" becomes
                // "\data\a.tga". A file outside the working directory is not taken.
                parameters.texturePath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                // The editor list is updated before the engine, then the list name and text box
                // follow.
                SetEditorFarMountainParams(index,parameters);
                SetFarMountainByParams(parameters, (uint)index);
                // Refreshes strName from the new path for the list box item.
                parameters.GetNameFromPath();
                listBox_FarMountain.Items[index] = parameters.strName;
                this.textBoxX_TexturePath.Text = parameters.texturePath;
            }
            // The dialog is disposed whether or not a file was taken.
            openFileDialog.Dispose();
        }

        private void button_BlendTexturePathLocal_Click(object sender, EventArgs e)
        {
            // Picks the blend texture from a modal file dialog, with the same working-directory
            // rule and prefix removal as the main texture.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;
            if (m_bIsResourceBrowserBeingShowed)
                return;
            EDITOR_FAR_MOUNTAIN_PARAM parameters = GetEditorFarMountainParams(index);
            //选择贴图文件
            
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "打开-远山贴图(混合)";
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strFarMountainTexPath;
            openFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // The stored path keeps the leading separator after the working directory prefix.
                parameters.blendTexturePath = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                SetEditorFarMountainParams(index,parameters);
                SetFarMountainByParams(parameters, (uint)index);
                this.textBoxX_BlendTexturePath.Text = parameters.blendTexturePath;
            }
            // The dialog is disposed on every path through the method.
            openFileDialog.Dispose();
        }
    }
}
