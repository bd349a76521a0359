/*
 * Edits the lens flare setup of an environment for two bodies, sun and moon. It keeps an
 * editor-side copy in two-slot arrays and pushes each change into the engine object passed to the
 * constructor. The constructor pulls descriptors and flare lists from the engine, and ReFreshView
 * then fills the controls from whichever slot m_nLensFlareState picks. The Cur* properties route
 * every read and write to that slot, and IsSun turns it into the engine's slot number. Handlers
 * copy a value, change one field, write it back through a Cur* property and then call a
 * SetCur*ToEngine helper. Changing the path text box reloads the sub-image preview, and clicks on
 * that preview choose the selected flare's atlas cell.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.ResourceExplorer;
using MovieEngineCLR;
using ResourcePack;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Registered with KEnvironmentManager as a view, so UpdateView receives environment events
    /// raised by other views that share the same engine environment.
    /// </summary>
    public class DynamicLensFlareForm : OfficeForm, IEnvironmentView
    {
        /// <summary>
        /// Engine-side environment that receives every Get/Set/Add/Delete call; in those calls slot
        /// 1 is the sun and slot 0 is the moon.
        /// </summary>
        private KG_EnvironmentCLR m_environment;
        /// <summary>
        /// Editor copies of the flare descriptor, index 0 for sun and 1 for moon, which is the
        /// reverse of the engine slot numbers.
        /// </summary>
        private EDITOR_LENSFLARE_PARAM[] m_editorLensFlareParam;
        /// <summary>
        /// Editor copies of each body's flare list, kept in the engine's order so a list position
        /// is also the engine index and the list box row.
        /// </summary>
        private List<EDITOR_LENSFLARE>[] m_listLensFlare;
        /// <summary>
        /// Row chosen in listBox_LensFlare, or -1 when none; CurLensFlare indexes with it, so it
        /// must be checked before that property is used.
        /// </summary>
        private int m_nSelectedIndex = -1;
        /// <summary>
        /// Selects which of the two editor slots the Cur* properties use; IsSun maps it to the
        /// engine slot.
        /// </summary>
        private int m_nLensFlareState; //0--sun 1--moon
        /// <summary>
        /// Folder under EditorLayer.WorkingDir where the local file dialog opens.
        /// </summary>
        private const string m_strLensFlareTexturePath = @"\data\source\maps_source\Texture\光晕";

        //////////////////////////////////////////////////////////////////////////
        //UI
        private TextureView m_TexView;
        //////////////////////////////////////////////////////////////////////////

        #region properties
        //LensFlareParam
        public EDITOR_LENSFLARE_PARAM SunLensFlareParam
        {
            get { return m_editorLensFlareParam[0]; }
            set
            {
                // Stores the editor copy and pushes the converted descriptor to engine slot 1, the
                // sun's slot.
                m_editorLensFlareParam[0] = value;
                EnvLensFlareDescCLR engineLensFlareParam =
                    KEnvTypeUtil.Editor2LensFlareParam(value);
                m_environment.SetLensFlareDesc(engineLensFlareParam, 1);
            }
        }

        public EDITOR_LENSFLARE_PARAM MoonLensFlareParam
        {
            get { return m_editorLensFlareParam[1]; }
            set
            {
                // Stores the editor copy and pushes it to engine slot 0, the moon's slot.
                m_editorLensFlareParam[1] = value;
                EnvLensFlareDescCLR engineLensFlareParam =
                    KEnvTypeUtil.Editor2LensFlareParam(value);
                m_environment.SetLensFlareDesc(engineLensFlareParam, 0);
            }
        }

        /// <summary>
        /// Descriptor of the body being edited; unlike the Sun and Moon properties, setting it only
        /// changes the editor copy, so callers follow with SetCurLensFlareParamToEngine.
        /// </summary>
        public EDITOR_LENSFLARE_PARAM CurLensFlareParam
        {
            get { return m_editorLensFlareParam[m_nLensFlareState]; }
            set { m_editorLensFlareParam[m_nLensFlareState] = value;}
        }

        //LensFlare List
        public List<EDITOR_LENSFLARE> SunLensFlareList
        {
            get { return m_listLensFlare[0]; }
            set
            {
                m_listLensFlare[0] = value;
                // The count is read once, and index 0 is deleted on each pass because the
                // remaining flares shift down; this empties engine slot 1 before the new list is
                // added in order.
                uint nSafeCount = m_environment.GetLensFlareCount(1);
                for (uint index = 0; index < nSafeCount; ++index)
                {
                    m_environment.DeleteLensFlare(0, 1);
                }

                foreach (EDITOR_LENSFLARE editorLensFlare in value)
                {
                    EnvLensFlareCLR engineLensFlare =
                        KEnvTypeUtil.Editor2LensFlare(editorLensFlare);
                    m_environment.AddLensFlare(engineLensFlare, 1);
                }
            }
        }

        public List<EDITOR_LENSFLARE> MoonLensFlareList
        {
            get { return m_listLensFlare[1]; }
            set
            {
                m_listLensFlare[1] = value;
                // Same empty-then-refill pattern as SunLensFlareList, on engine slot 0.
                uint nSafeCount = m_environment.GetLensFlareCount(0);
                for (uint index = 0; index < nSafeCount; ++index)
                {
                    m_environment.DeleteLensFlare(0, 0);
                }

                foreach (EDITOR_LENSFLARE editorLensFlare in value)
                {
                    EnvLensFlareCLR engineLensFlare =
                        KEnvTypeUtil.Editor2LensFlare(editorLensFlare);
                    m_environment.AddLensFlare(engineLensFlare, 0);
                }
            }
        }

        /// <summary>
        /// Like CurLensFlareParam, setting it does not touch the engine.
        /// </summary>
        public List<EDITOR_LENSFLARE> CurLensFlareList
        {
            get { return m_listLensFlare[m_nLensFlareState]; }
            set { m_listLensFlare[m_nLensFlareState] = value; }
        }

        /// <summary>
        /// Entry at m_nSelectedIndex in the current list; with -1 or an index past the end the list
        /// indexer throws, so callers check the selection first.
        /// </summary>
        public EDITOR_LENSFLARE CurLensFlare
        {
            get { return CurLensFlareList[m_nSelectedIndex]; }
            set { CurLensFlareList[m_nSelectedIndex] = value; }
        }

        /// <summary>
        /// Template for a new flare: the last entry of the current list or, when that list is
        /// empty, a default with cell (0,0), height 1.0, size 0.1 and rate 2.0, the same values
        /// GetFirstLensFlare builds.
        /// </summary>
        public EDITOR_LENSFLARE LastLensFlare
        {
            get
            {
                int nCount = CurLensFlareList.Count;
                if (nCount == 0)
                {
                    EDITOR_LENSFLARE firstLensFlare = new EDITOR_LENSFLARE();
                    firstLensFlare.lensflareIndexX = 0;
                    firstLensFlare.lensflareIndexY = 0;
                    firstLensFlare.lensflareHeight = 1.0f;
                    firstLensFlare.lensflareSize = 0.1f;
                    firstLensFlare.lensflareRate = 2.0f;
                    return firstLensFlare;
                }
                else
                {
                    return CurLensFlareList[nCount - 1];
                }
            }
        }

        /// <summary>
        /// Engine slot for the body being edited: state 0 (sun) gives 1 and state 1 (moon) gives 0.
        /// </summary>
        public int IsSun
        {
            get { return 1 - m_nLensFlareState; }
        }
        #endregion

        //构造
        public DynamicLensFlareForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;

            // Both slots and both lists exist before anything reads them; the engine reads below
            // fill them, and GetLensFlareListFromEngine calls Clear on the lists.
            m_editorLensFlareParam = new EDITOR_LENSFLARE_PARAM[2];
            m_listLensFlare = new List<EDITOR_LENSFLARE>[2];
            m_listLensFlare[0] = new List<EDITOR_LENSFLARE>();
            m_listLensFlare[1] = new List<EDITOR_LENSFLARE>();

            KEnvironmentManager.Instance.AddEnvironmentView(this);

            // InitializeComponent must run before InitTextureView, which adds the texture view to
            // panel_lensFlareTexture created here.
            InitializeComponent();
            InitTextureView();
            
            // Engine values are loaded before ReFreshView, which copies them into the controls.
            GetLensFlareParamFromEngine();
            GetLensFlareListFromEngine();
            ReFreshView();
        }

        //Init
        private void InitTextureView()
        {
            //纹理图树结构
            m_TexView = new TextureView();
            // A Form can only be placed inside another control when it is not top level, so
            // TopLevel is cleared before it is added to the panel.
            m_TexView.FormBorderStyle = FormBorderStyle.None;
            m_TexView.TopLevel = false;
            m_TexView.Dock = System.Windows.Forms.DockStyle.Fill;

            m_TexView.AllowMultiSelect = false;
            m_TexView.addSubImageSelection();             //event
            // Clicks on the view's picture box set the selected flare's atlas cell; see
            // pictureBox1_MouseClick.
            m_TexView.pictureBox1.MouseClick += new MouseEventHandler(pictureBox1_MouseClick);

            panel_lensFlareTexture.Controls.Add(m_TexView);
            m_TexView.Show();
        }

        public void ReFreshView()
        {
            try
            {
                // Order matters: the param panel sets the path text, whose TextChanged reloads the
                // preview; then the list box is rebuilt and the selection cleared; then the stride
                // follows the X and Y cell counts; last, the flare panel is disabled because
                // nothing is selected.
                UpdateLensFlareParamPanel();
                UpdateLensFlareList();
                m_nSelectedIndex = -1;
                UpdateTextureView();
                UpdateLensFlarePanel();
            }
            catch (Exception e)
            {
                // An exception from any step is shown in a message box and not passed on, so a
                // failed refresh can leave the controls partly filled.
                MessageBox.Show("DynamicLensFlareForm::ReFreshView " + e.Message);
            }
            
        }

        private void UpdateLensFlareParamPanel()
        {
            try
            {
                // Setting the text raises textBoxX_LensFlareTex_TextChanged, which loads the
                // texture into the preview.
                textBoxX_LensFlareTex.Text = CurLensFlareParam.lensflareDescTexturePath;
                Helper.SetNumericUpDownValue(numericUpDown_X, CurLensFlareParam.lensflareDescTexNumX);
                Helper.SetNumericUpDownValue(numericUpDown_Y, CurLensFlareParam.lensflareDescTexNumY);
                Helper.SetNumericUpDownValue(numericUpDown_visibility, CurLensFlareParam.lensflareDescVisibility);
                Helper.SetNumericUpDownValue(numericUpDown_bound, CurLensFlareParam.lensflareDescBound);
                Helper.SetNumericUpDownValue(numericUpDown_DummySize, CurLensFlareParam.lensflareDescDummyLenSize);

                // The label names the other body, the one a click on button_Edit switches to, so
                // state 0 (sun) shows the moon text.
                button_Edit.Text = "编辑" + (m_nLensFlareState == 0 ? "月亮" : "太阳");
            }
            catch (Exception e)
            {
                MessageBox.Show("DynamicLensFlareForm::UpdateLensFlareParamPanel " + e.Message);
            }
        }

        private void UpdateLensFlareList()
        {
            listBox_LensFlare.Items.Clear();
            // Rows are named lensFlare_0, lensFlare_1 and so on, one per entry, so a row index
            // equals a list and engine index.
            int nCount = CurLensFlareList.Count;
            for (uint nIndex = 0; nIndex < nCount; nIndex++)
            {
                string strItem = "lensFlare_" + nIndex;
                listBox_LensFlare.Items.Add(strItem);                
            }
        }

        private void UpdateLensFlarePanel()
        {
            // With a selection the controls are enabled and filled; setting Value here can raise
            // the Height and Size ValueChanged handlers, which write the same values back to the
            // entry and the engine.
            if (m_nSelectedIndex != -1)
            {
                numericUpDown_Height.Enabled = true;
                numericUpDown_Size.Enabled = true;
                m_TexView.Enabled = true;
                // NumericUpDown rejects a Value outside its Minimum and Maximum, which the
                // designer sets to -5..5 for height and 0.01..10 for size.
                numericUpDown_Height.Value = (decimal)CurLensFlare.lensflareHeight;
                numericUpDown_Size.Value = (decimal)CurLensFlare.lensflareSize;

                //SubImage set
                m_TexView.SelectSubImage(CurLensFlare.lensflareIndexX, CurLensFlare.lensflareIndexY);
            }
            else
            {
                // With no selection the per-flare controls and the preview are disabled, so the
                // user cannot start their handlers while CurLensFlare would be read with -1.
                numericUpDown_Height.Enabled = false;
                numericUpDown_Size.Enabled = false;
                m_TexView.Enabled = false;
            }
        }

        private void UpdateTextureView()
        {
            // The preview's grid follows the descriptor's cell counts, and pictureBox1_MouseClick
            // uses StrideX to turn a clicked index into X and Y.
            m_TexView.StrideX = CurLensFlareParam.lensflareDescTexNumX;
            m_TexView.StrideY = CurLensFlareParam.lensflareDescTexNumY;
        }

        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Events this form raised itself are skipped; of the rest, only ReFreshData reloads
            // both bodies from the engine and refreshes the view.
            if (pSender == this)
            {
                return;
            }

            if (e.EventId == EnvironmentEventEventId.ReFreshData)
            {
                GetLensFlareParamFromEngine();
                GetLensFlareListFromEngine();
                ReFreshView();
            }
        }

        //Helper
        private void GetLensFlareParamFromEngine()
        {
            // Engine slot 1 fills editor slot 0 (sun), and engine slot 0 fills editor slot 1
            // (moon).
            EnvLensFlareDescCLR engineSunLensFlareParam = new EnvLensFlareDescCLR();
            m_environment.GetLensFlareDesc(ref engineSunLensFlareParam, 1);
            m_editorLensFlareParam[0] = KEnvTypeUtil.LensFlareParam2Editor(engineSunLensFlareParam);

            EnvLensFlareDescCLR engineMoonLensFlareParam = new EnvLensFlareDescCLR();
            m_environment.GetLensFlareDesc(ref engineMoonLensFlareParam, 0);
            m_editorLensFlareParam[1] = KEnvTypeUtil.LensFlareParam2Editor(engineMoonLensFlareParam);
        }

        private void SetCurLensFlareParamToEngine()
        {
            // Pushes the current body's whole descriptor to its engine slot, chosen through IsSun.
            EnvLensFlareDescCLR engineLensFlareParam =
                KEnvTypeUtil.Editor2LensFlareParam(CurLensFlareParam);
            m_environment.SetLensFlareDesc(engineLensFlareParam, IsSun);
        }

        private void GetLensFlareListFromEngine()
        {
            // Clears each editor list in place and refills it by engine index; the list setters
            // are not used, so nothing is sent back to the engine.
            SunLensFlareList.Clear();
            uint nSafeCount = m_environment.GetLensFlareCount(1);
            for (uint nIndex = 0; nIndex < nSafeCount; nIndex++)
            {
                EnvLensFlareCLR engineLensFlare = new EnvLensFlareCLR();
                m_environment.GetLensFlareParamByIndex(ref engineLensFlare, nIndex, 1);
                EDITOR_LENSFLARE editorLensFlare = KEnvTypeUtil.LensFlare2Editor(engineLensFlare);
                SunLensFlareList.Add(editorLensFlare);
            }

            MoonLensFlareList.Clear();
            nSafeCount = m_environment.GetLensFlareCount(0);
            for (uint nIndex = 0; nIndex < nSafeCount; nIndex++)
            {
                EnvLensFlareCLR engineLensFlare = new EnvLensFlareCLR();
                m_environment.GetLensFlareParamByIndex(ref engineLensFlare, nIndex, 0);
                EDITOR_LENSFLARE editorLensFlare = KEnvTypeUtil.LensFlare2Editor(engineLensFlare);
                MoonLensFlareList.Add(editorLensFlare);
            }
        }

        private void AddLensFlare()
        {
            // Example: if the last flare has height 0.5, the new one copies its cell, size and
            // rate and gets height 0.4; with an empty list the default from LastLensFlare is added
            // unchanged at height 1.0.
            EDITOR_LENSFLARE lensFlare = LastLensFlare;
            if (CurLensFlareList.Count != 0)
            {
                lensFlare.lensflareHeight = LastLensFlare.lensflareHeight - 0.1f;
            }
            CurLensFlareList.Add(lensFlare);
            EnvLensFlareCLR engineLensFlare = 
                KEnvTypeUtil.Editor2LensFlare(lensFlare);
            // Appended at the end of both the editor list and the engine slot, so positions stay
            // aligned.
            m_environment.AddLensFlare(engineLensFlare, IsSun);
            UpdateLensFlareList();

            //Select the last one
            listBox_LensFlare.SelectedIndex = listBox_LensFlare.Items.Count - 1;
        }

        private void DeleteLensFlare(int nIndex)
        {
            // The engine entry is removed before the editor entry at the same index, so both lists
            // stay aligned.
            m_environment.DeleteLensFlare((uint)nIndex, IsSun);
            CurLensFlareList.RemoveAt(nIndex);
            UpdateLensFlareList();

            //Select the previous
            int nCount = listBox_LensFlare.Items.Count;
            // Example with three rows: deleting row 2 leaves two, so row 1 is selected; deleting
            // row 0 selects row 0, the former row 1; deleting the only row sets SelectedIndex to
            // -1.
            if (m_nSelectedIndex >= nCount)
            {
                listBox_LensFlare.SelectedIndex = nCount - 1;
            }
            else if(m_nSelectedIndex >= 0)
            {
                listBox_LensFlare.SelectedIndex = m_nSelectedIndex;
            }

            // When nothing ends up selected, the stored index is reset so that CurLensFlare is not
            // used with a stale value.
            if (listBox_LensFlare.SelectedIndex == -1)
            {
                m_nSelectedIndex = -1;
            }
        }

        private void SetCurLensFlareToEngine()
        {
            EnvLensFlareCLR engineLensFlare =
                KEnvTypeUtil.Editor2LensFlare(CurLensFlare);
            // Writes the selected entry to the engine at the same index; m_nSelectedIndex must be
            // a valid row here.
            m_environment.SetLensFlareParamByIndex(engineLensFlare, (uint)m_nSelectedIndex, IsSun);
        }

        private void ClearCurLensFlareList()
        {
            // Empties the current editor list and the matching engine slot; index 0 is deleted
            // each pass because the remaining entries shift down.
            CurLensFlareList.Clear();
            uint nSafeCount = m_environment.GetLensFlareCount(IsSun);
            for (uint index = 0; index < nSafeCount; ++index)
            {
                m_environment.DeleteLensFlare(0, IsSun);
            }
        }

        private void AddCurLensFlareList(List<EDITOR_LENSFLARE> lensflares)
        {
            // Appends each entry in order to both the editor list and the engine slot; an empty
            // input adds nothing.
            int nCount = lensflares.Count;
            for (int i = 0; i < nCount; ++i)
            {
                EDITOR_LENSFLARE editorLensFlare = lensflares[i];
                CurLensFlareList.Add(editorLensFlare);
                EnvLensFlareCLR engineLensFlare =
                    KEnvTypeUtil.Editor2LensFlare(editorLensFlare);
                m_environment.AddLensFlare(engineLensFlare, IsSun);
            }
        }
        
        #region UI Event Function
        //Event
        private void button_Edit_Click(object sender, EventArgs e)
        {
            // Toggles between 0 and 1; the selection is dropped because its index belongs to the
            // other body's list.
            m_nLensFlareState = 1 - m_nLensFlareState;
            m_nSelectedIndex = -1;
            ReFreshView();
        }

        private void listBox_LensFlare_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Row index from the list box, or -1 when no row is selected.
            m_nSelectedIndex = listBox_LensFlare.SelectedIndex;
            UpdateLensFlarePanel();
        }

        private void button_AddLensFlare_Click(object sender, EventArgs e)
        {
            AddLensFlare();
        }

        private void button_DeleteLensFlare_Click(object sender, EventArgs e)
        {
            // Delete does nothing without a selected row.
            if (m_nSelectedIndex != -1)
            {
                DeleteLensFlare(m_nSelectedIndex);
            }
        }

        //////////////////////////////////////////////////////////////////////////
        //from local
        private KResourcePack GetLesFlareTexturePack()
        {
            // Builds a texture-type pack combining the built-in flare texture folder and the
            // custom resource folder, so the browser lists both.
            KResourcePack builtPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理\场景纹理\光晕");
            KResourcePack customPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源");
            KResourcePack lensflarePack = new KResourcePack();
            lensflarePack.ResourceType = ResourceType.ERT_TEXTURE;
            lensflarePack.AddResourcePack(builtPack);
            lensflarePack.AddResourcePack(customPack);
            return lensflarePack;
        }

        private void button_LensFlareTexPath_Click(object sender, EventArgs e)
        {
            string strTexPath = CurLensFlareParam.lensflareDescTexturePath;
            // The trimmed current path is used to find the existing resource; when the helper
            // returns null, a bare KResourceInfo holding only that path is used, so the browser
            // still has a path to restore on cancel.
            strTexPath = strTexPath.Trim();
            
            KResourcePack pack = GetLesFlareTexturePack();

            KResourceInfo textureInfo = ResourceHelper.Instance.GetResource(strTexPath);
            if (textureInfo == null)
            {
                textureInfo = new KResourceInfo();
                textureInfo.Path = strTexPath;
            }
            TextureBrowser texbw = new TextureBrowser();
            texbw.Init(pack, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            texbw.OldResourceInfo = textureInfo;
            texbw.SelectResourceInfo = textureInfo;
            texbw.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterSelectChangeEvent_LensFlareTexturePath);
            texbw.FormClosing += new FormClosingEventHandler(FormClosing_LensFlareTexturePath);
            texbw.Text += "--" + labelX_LensFlareTex.Text;
            // Shown modeless with this form as owner, so results arrive through the two handlers
            // registered above and not as a return value.
            texbw.Show(this);
        }
        
        private void AfterSelectChangeEvent_LensFlareTexturePath(object sender, ResourceSelectChangeEventArgs e)
        {
            // Applies each selection as it changes, so the engine shows it at once; the text box
            // and preview are only updated when the browser closes.
            KResourceInfo resourceInfo = e.NewValue as KResourceInfo;
            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            lensFlareParam.lensflareDescTexturePath = resourceInfo.Path;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
        }

        private void FormClosing_LensFlareTexturePath(object sender, FormClosingEventArgs e)
        {
            // On close, OK keeps the browser's selection, and any other result restores
            // OldResourceInfo's path; a null selection leaves whatever the last live change set.
            TextureBrowser texbw = sender as TextureBrowser;
            if (texbw.SelectResourceInfo == null)
            {
                return;
            }

            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            if (texbw.DialogResult == DialogResult.OK)
            {
                lensFlareParam.lensflareDescTexturePath = texbw.SelectResourceInfo.Path;
            }
            else
            {
                lensFlareParam.lensflareDescTexturePath = texbw.OldResourceInfo.Path;
            }
            // textBoxX_LensFlareTex_TextChanged loads the preview from CurLensFlareParam, not from
            // the box text, so what it loads depends on CurLensFlareParam at the moment this line
            // runs.
            textBoxX_LensFlareTex.Text = lensFlareParam.lensflareDescTexturePath;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
        }
        //////////////////////////////////////////////////////////////////////////
        //from local file
        private void button_LensFlarePathLocal_Click(object sender, EventArgs e)
        {
            // The dialog opens in the flare texture folder; FilterIndex counts from 1, so 2
            // preselects the DDS filter.
            OpenFileDialog inputFileDialog = new OpenFileDialog();
            inputFileDialog.Title = "打开-" + labelX_LensFlareTex.Text;
            inputFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strLensFlareTexturePath;
            inputFileDialog.Filter = "TGA|*.tga|DDS|*.dds|All files(*.*)|*.*";
            inputFileDialog.FilterIndex = 2;
            inputFileDialog.RestoreDirectory = true;
            // Files outside WorkingDir, compared without regard to case, are ignored because the
            // stored path is relative to it.
            if (inputFileDialog.ShowDialog() == DialogResult.OK &&
                inputFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // Example: with WorkingDir D:\Work and the file D:\Work\data\a.dds, the stored
                // path is \data\a.dds.
                EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
                // Stores the path relative to the working directory by cutting off its leading
                // characters. Only files under WorkingDir reach this point.
                lensFlareParam.lensflareDescTexturePath = inputFileDialog.FileName.Substring(
                    EditorLayer.WorkingDir.Length,
                    inputFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                CurLensFlareParam = lensFlareParam;
                SetCurLensFlareParamToEngine();
                // The text is set after CurLensFlareParam, so the preview reload triggered by
                // TextChanged reads the new path.
                textBoxX_LensFlareTex.Text = lensFlareParam.lensflareDescTexturePath;
            }
            // The dialog is disposed whether or not a file was accepted.
            inputFileDialog.Dispose();
        }
        //////////////////////////////////////////////////////////////////////////
        //Default Group
        private EDITOR_LENSFLARE GetFirstLensFlare()
        {
            // Same values as the empty-list default in LastLensFlare.
            EDITOR_LENSFLARE firstLensFlare = new EDITOR_LENSFLARE();
            firstLensFlare.lensflareIndexX = 0;
            firstLensFlare.lensflareIndexY = 0;
            firstLensFlare.lensflareHeight = 1.0f;
            firstLensFlare.lensflareSize = 0.1f;
            firstLensFlare.lensflareRate = 2.0f;
            return firstLensFlare;
        }

        private List<EDITOR_LENSFLARE> GetDefaultSunLensFlares()
        {
            // Nine sun flares: the first from GetFirstLensFlare, then i = 1..8 walk a 3x3 atlas
            // row by row as (i%3, i/3), e.g. i = 4 gives cell (1,1), so each cell is used once;
            // heights step down by 0.14 from 1.0 to -0.12 at i = 8, and these eight get size 0.05.
            List<EDITOR_LENSFLARE> lensFlareList = new List<EDITOR_LENSFLARE>();
            lensFlareList.Add(GetFirstLensFlare());
            for (int i = 1; i < 9; ++i)
            {
                EDITOR_LENSFLARE lensFlare = new EDITOR_LENSFLARE();
                lensFlare.lensflareIndexX = i % 3;
                lensFlare.lensflareIndexY = i / 3;
                lensFlare.lensflareHeight = lensFlareList[i - 1].lensflareHeight - 0.14f;
                lensFlare.lensflareSize = 0.05f;
                lensFlare.lensflareRate = 2.0f;
                lensFlareList.Add(lensFlare);
            }
            return lensFlareList;
        }

        private List<EDITOR_LENSFLARE> GetDefaultMoonLensFlares()
        {
            // The moon default is just the single first flare.
            List<EDITOR_LENSFLARE> lensFlareList = new List<EDITOR_LENSFLARE>();
            lensFlareList.Add(GetFirstLensFlare());
            return lensFlareList;
        }

        //Button Event
        private void button_default_Click(object sender, EventArgs e)
        {
            // Empties the current slot in the editor list and the engine, then adds that body's
            // default set; state 0 is the sun.
            ClearCurLensFlareList();
            if (m_nLensFlareState == 0)
            {
                AddCurLensFlareList(GetDefaultSunLensFlares());
            }
            else
            {
                AddCurLensFlareList(GetDefaultMoonLensFlares());
            }
            ReFreshView();
        }
        #endregion

        #region UI Value Update Event Function
        private void numericUpDown_X_ValueChanged(object sender, EventArgs e)
        {
            // Copies the descriptor, changes one field, stores it and pushes the whole descriptor
            // to the engine; the other descriptor handlers below follow the same pattern.
            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            lensFlareParam.lensflareDescTexNumX = (int)numericUpDown_X.Value;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
            // A new cell count changes the preview grid, and the selected flare's cell is selected
            // again in that grid.
            UpdateTextureView();
            UpdateLensFlarePanel();
        }

        private void numericUpDown_Y_ValueChanged(object sender, EventArgs e)
        {
            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            lensFlareParam.lensflareDescTexNumY = (int)numericUpDown_Y.Value;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
            UpdateTextureView();
            UpdateLensFlarePanel();
        }

        private void numericUpDown_visibility_ValueChanged(object sender, EventArgs e)
        {
            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            lensFlareParam.lensflareDescVisibility = (float)numericUpDown_visibility.Value;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
        }

        private void numericUpDown_bound_ValueChanged(object sender, EventArgs e)
        {
            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            lensFlareParam.lensflareDescBound = (float)numericUpDown_bound.Value;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
        }

        private void numericUpDown_DummySize_ValueChanged(object sender, EventArgs e)
        {
            EDITOR_LENSFLARE_PARAM lensFlareParam = CurLensFlareParam;
            lensFlareParam.lensflareDescDummyLenSize = (float)numericUpDown_DummySize.Value;
            CurLensFlareParam = lensFlareParam;
            SetCurLensFlareParamToEngine();
        }

        private void numericUpDown_Height_ValueChanged(object sender, EventArgs e)
        {
            // The user can only raise this while a flare is selected, because UpdateLensFlarePanel
            // disables the control otherwise; the edited entry is then written to the engine at
            // the same index.
            EDITOR_LENSFLARE lensFlare = CurLensFlare;
            lensFlare.lensflareHeight = (float)numericUpDown_Height.Value;
            CurLensFlare = lensFlare;
            SetCurLensFlareToEngine();
        }

        private void numericUpDown_Size_ValueChanged(object sender, EventArgs e)
        {
            EDITOR_LENSFLARE lensFlare = CurLensFlare;
            lensFlare.lensflareSize = (float)numericUpDown_Size.Value;
            CurLensFlare = lensFlare;
            SetCurLensFlareToEngine();
        }
        #endregion

        #region TextureBox Event Function
        private void textBoxX_LensFlareTex_TextChanged(object sender, EventArgs e)
        {
            // An empty path names no texture (the engine's descriptor may have none), so there is
            // nothing to load. The stored path has no leading separator, so one is added here.
            if (string.IsNullOrEmpty(CurLensFlareParam.lensflareDescTexturePath))
                return;
            string strTexturePath = @"\" + CurLensFlareParam.lensflareDescTexturePath;
            //pak
            if (EngineLayer.atlBaselib.IsPakUsed())
            {
                // With paks in use, the texture is extracted to a temporary .dds named after its
                // base name in the application folder, loaded into the preview and deleted; if no
                // file appears after extraction, a not-found message is shown.
                string strTempLocalTexture = Application.StartupPath + @"\" +
                Path.GetFileNameWithoutExtension(strTexturePath) + ".dds";
                EngineLayer.atlBaselib.LoadPakFileToLocal(strTexturePath, strTempLocalTexture);
                if (!File.Exists(strTempLocalTexture))
                {
                    MessageBox.Show("文件 " + strTexturePath + " 不存在。");
                    return;
                }
                m_TexView.LoadTex(strTempLocalTexture);

                File.Delete(strTempLocalTexture);
                return;
            }

            //unpak
            string strTempFilePath1 = EditorLayer.WorkingDir + Path.GetDirectoryName(strTexturePath) + @"\" +
                Path.GetFileNameWithoutExtension(strTexturePath) + ".tga";
            // Without paks, a .tga and a .dds with the stored base name are looked for under
            // WorkingDir, whatever the stored extension; if both exist the .dds wins because it is
            // checked second. Example: a\b.tga gives WorkingDir\a\b.tga and WorkingDir\a\b.dds.
            string strTempFilePath2 = EditorLayer.WorkingDir + Path.GetDirectoryName(strTexturePath) + @"\" +
                Path.GetFileNameWithoutExtension(strTexturePath) + ".dds";
            string strQuestFile = "";

            if (File.Exists(strTempFilePath1))
            {
                strQuestFile = strTempFilePath1;
            }
            if (File.Exists(strTempFilePath2))
            {
                strQuestFile = strTempFilePath2;
            }
            if(strQuestFile.Equals(string.Empty))
            {
                MessageBox.Show("文件 " + strTexturePath + " 不存在。");
                return;
            }

            m_TexView.LoadTex(strQuestFile);
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Ignored unless the preview has a selected cell and a flare row is selected.
            if (m_TexView.SelectedIndex.Count == 0 ||
                m_nSelectedIndex == -1)
            {
                return;
            }

            // The preview reports a cell index counted row by row; with StrideX 3, index 5 becomes
            // X 2, Y 1.
            int nSelectedIndex = m_TexView.SelectedIndex[0];
            int nIndexX = nSelectedIndex % m_TexView.StrideX;
            int nIndexY = nSelectedIndex / m_TexView.StrideX;

            EDITOR_LENSFLARE lensFlare = CurLensFlare;
            lensFlare.lensflareIndexX = nIndexX;
            lensFlare.lensflareIndexY = nIndexY;
            CurLensFlare = lensFlare;
            SetCurLensFlareToEngine();
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components; m_TexView sits in panel_lensFlareTexture's Controls
            // and is disposed along with the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_DeleteLensFlare = new System.Windows.Forms.Button();
            this.button_AddLensFlare = new System.Windows.Forms.Button();
            this.listBox_LensFlare = new System.Windows.Forms.ListBox();
            this.button_LensFlarePathLocal = new System.Windows.Forms.Button();
            this.button_LensFlareTexPath = new System.Windows.Forms.Button();
            this.textBoxX_LensFlareTex = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX_LensFlareTex = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_X = new System.Windows.Forms.NumericUpDown();
            this.labelX_X = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Y = new System.Windows.Forms.NumericUpDown();
            this.labelX_Y = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.labelX_Height = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Size = new System.Windows.Forms.NumericUpDown();
            this.labelX_Size = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_visibility = new System.Windows.Forms.NumericUpDown();
            this.labelX_alpha = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_bound = new System.Windows.Forms.NumericUpDown();
            this.labelX_border = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_DummySize = new System.Windows.Forms.NumericUpDown();
            this.labelX_DummySize = new DevComponents.DotNetBar.LabelX();
            this.button_Edit = new System.Windows.Forms.Button();
            this.button_default = new System.Windows.Forms.Button();
            this.panel_lensFlareTexture = new System.Windows.Forms.Panel();
            this.numericUpDown_X.BeginInit();
            this.numericUpDown_Y.BeginInit();
            this.numericUpDown_Height.BeginInit();
            this.numericUpDown_Size.BeginInit();
            this.numericUpDown_visibility.BeginInit();
            this.numericUpDown_bound.BeginInit();
            this.numericUpDown_DummySize.BeginInit();
            this.SuspendLayout();
            // 
            // button_DeleteLensFlare
            // 
            this.button_DeleteLensFlare.ForeColor = System.Drawing.Color.Black;
            this.button_DeleteLensFlare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_DeleteLensFlare.Location = new System.Drawing.Point(110, 307);
            this.button_DeleteLensFlare.Name = "button_DeleteLensFlare";
            this.button_DeleteLensFlare.Size = new System.Drawing.Size(75, 23);
            this.button_DeleteLensFlare.TabIndex = 5;
            this.button_DeleteLensFlare.Text = "删除";
            this.button_DeleteLensFlare.UseVisualStyleBackColor = true;
            this.button_DeleteLensFlare.Click += new System.EventHandler(this.button_DeleteLensFlare_Click);
            // 
            // button_AddLensFlare
            // 
            this.button_AddLensFlare.ForeColor = System.Drawing.Color.Black;
            this.button_AddLensFlare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_AddLensFlare.Location = new System.Drawing.Point(12, 307);
            this.button_AddLensFlare.Name = "button_AddLensFlare";
            this.button_AddLensFlare.Size = new System.Drawing.Size(75, 23);
            this.button_AddLensFlare.TabIndex = 4;
            this.button_AddLensFlare.Text = "添加";
            this.button_AddLensFlare.UseVisualStyleBackColor = true;
            this.button_AddLensFlare.Click += new System.EventHandler(this.button_AddLensFlare_Click);
            // 
            // listBox_LensFlare
            // 
            this.listBox_LensFlare.AllowDrop = true;
            this.listBox_LensFlare.BackColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.listBox_LensFlare.ForeColor = System.Drawing.Color.Silver;
            this.listBox_LensFlare.FormattingEnabled = true;
            this.listBox_LensFlare.HorizontalScrollbar = true;
            this.listBox_LensFlare.ItemHeight = 12;
            this.listBox_LensFlare.Location = new System.Drawing.Point(12, 21);
            this.listBox_LensFlare.Name = "listBox_LensFlare";
            this.listBox_LensFlare.Size = new System.Drawing.Size(173, 280);
            this.listBox_LensFlare.TabIndex = 3;
            this.listBox_LensFlare.SelectedIndexChanged += new System.EventHandler(this.listBox_LensFlare_SelectedIndexChanged);
            // 
            // button_LensFlarePathLocal
            // 
            this.button_LensFlarePathLocal.ForeColor = System.Drawing.Color.Black;
            this.button_LensFlarePathLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_LensFlarePathLocal.Location = new System.Drawing.Point(682, 10);
            this.button_LensFlarePathLocal.Name = "button_LensFlarePathLocal";
            this.button_LensFlarePathLocal.Size = new System.Drawing.Size(40, 21);
            this.button_LensFlarePathLocal.TabIndex = 43;
            this.button_LensFlarePathLocal.Text = "本地";
            this.button_LensFlarePathLocal.UseVisualStyleBackColor = true;
            this.button_LensFlarePathLocal.Click += new System.EventHandler(this.button_LensFlarePathLocal_Click);
            // 
            // button_LensFlareTexPath
            // 
            this.button_LensFlareTexPath.ForeColor = System.Drawing.Color.Black;
            this.button_LensFlareTexPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_LensFlareTexPath.Location = new System.Drawing.Point(639, 10);
            this.button_LensFlareTexPath.Name = "button_LensFlareTexPath";
            this.button_LensFlareTexPath.Size = new System.Drawing.Size(40, 21);
            this.button_LensFlareTexPath.TabIndex = 42;
            this.button_LensFlareTexPath.Text = "列表";
            this.button_LensFlareTexPath.UseVisualStyleBackColor = true;
            this.button_LensFlareTexPath.Click += new System.EventHandler(this.button_LensFlareTexPath_Click);
            // 
            // textBoxX_LensFlareTex
            // 
            this.textBoxX_LensFlareTex.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBoxX_LensFlareTex.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_LensFlareTex.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_LensFlareTex.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_LensFlareTex.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_LensFlareTex.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_LensFlareTex.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_LensFlareTex.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_LensFlareTex.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_LensFlareTex.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_LensFlareTex.Border.Class = "TextBoxBorder";
            this.textBoxX_LensFlareTex.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_LensFlareTex.Enabled = false;
            this.textBoxX_LensFlareTex.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_LensFlareTex.Location = new System.Drawing.Point(283, 12);
            this.textBoxX_LensFlareTex.Name = "textBoxX_LensFlareTex";
            this.textBoxX_LensFlareTex.Size = new System.Drawing.Size(350, 21);
            this.textBoxX_LensFlareTex.TabIndex = 41;
            this.textBoxX_LensFlareTex.TextChanged += new System.EventHandler(this.textBoxX_LensFlareTex_TextChanged);
            // 
            // labelX_LensFlareTex
            // 
            // 
            // 
            // 
            this.labelX_LensFlareTex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_LensFlareTex.ForeColor = System.Drawing.Color.Silver;
            this.labelX_LensFlareTex.Location = new System.Drawing.Point(194, 12);
            this.labelX_LensFlareTex.Name = "labelX_LensFlareTex";
            this.labelX_LensFlareTex.Size = new System.Drawing.Size(84, 21);
            this.labelX_LensFlareTex.TabIndex = 40;
            this.labelX_LensFlareTex.Text = "光晕贴图";
            // 
            // numericUpDown_X
            // 
            this.numericUpDown_X.Location = new System.Drawing.Point(284, 51);
            this.numericUpDown_X.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_X.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_X.Name = "numericUpDown_X";
            this.numericUpDown_X.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_X.TabIndex = 45;
            this.numericUpDown_X.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_X.ValueChanged += new System.EventHandler(this.numericUpDown_X_ValueChanged);
            // 
            // labelX_X
            // 
            // 
            // 
            // 
            this.labelX_X.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_X.ForeColor = System.Drawing.Color.Silver;
            this.labelX_X.Location = new System.Drawing.Point(195, 51);
            this.labelX_X.Name = "labelX_X";
            this.labelX_X.Size = new System.Drawing.Size(83, 21);
            this.labelX_X.TabIndex = 44;
            this.labelX_X.Text = "X";
            // 
            // numericUpDown_Y
            // 
            this.numericUpDown_Y.Location = new System.Drawing.Point(284, 78);
            this.numericUpDown_Y.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Y.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Y.Name = "numericUpDown_Y";
            this.numericUpDown_Y.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Y.TabIndex = 47;
            this.numericUpDown_Y.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Y.ValueChanged += new System.EventHandler(this.numericUpDown_Y_ValueChanged);
            // 
            // labelX_Y
            // 
            // 
            // 
            // 
            this.labelX_Y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Y.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Y.Location = new System.Drawing.Point(195, 78);
            this.labelX_Y.Name = "labelX_Y";
            this.labelX_Y.Size = new System.Drawing.Size(83, 21);
            this.labelX_Y.TabIndex = 46;
            this.labelX_Y.Text = "Y";
            // 
            // numericUpDown_Height
            // 
            this.numericUpDown_Height.DecimalPlaces = 2;
            this.numericUpDown_Height.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Height.Location = new System.Drawing.Point(482, 51);
            this.numericUpDown_Height.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_Height.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Height.TabIndex = 49;
            this.numericUpDown_Height.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Height.ValueChanged += new System.EventHandler(this.numericUpDown_Height_ValueChanged);
            // 
            // labelX_Height
            // 
            // 
            // 
            // 
            this.labelX_Height.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Height.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Height.Location = new System.Drawing.Point(393, 51);
            this.labelX_Height.Name = "labelX_Height";
            this.labelX_Height.Size = new System.Drawing.Size(83, 21);
            this.labelX_Height.TabIndex = 48;
            this.labelX_Height.Text = "高度";
            // 
            // numericUpDown_Size
            // 
            this.numericUpDown_Size.DecimalPlaces = 2;
            this.numericUpDown_Size.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Size.Location = new System.Drawing.Point(482, 78);
            this.numericUpDown_Size.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Size.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Size.Name = "numericUpDown_Size";
            this.numericUpDown_Size.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Size.TabIndex = 51;
            this.numericUpDown_Size.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Size.ValueChanged += new System.EventHandler(this.numericUpDown_Size_ValueChanged);
            // 
            // labelX_Size
            // 
            // 
            // 
            // 
            this.labelX_Size.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Size.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Size.Location = new System.Drawing.Point(393, 78);
            this.labelX_Size.Name = "labelX_Size";
            this.labelX_Size.Size = new System.Drawing.Size(83, 21);
            this.labelX_Size.TabIndex = 50;
            this.labelX_Size.Text = "大小";
            // 
            // numericUpDown_visibility
            // 
            this.numericUpDown_visibility.DecimalPlaces = 2;
            this.numericUpDown_visibility.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_visibility.Location = new System.Drawing.Point(284, 105);
            this.numericUpDown_visibility.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_visibility.Name = "numericUpDown_visibility";
            this.numericUpDown_visibility.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_visibility.TabIndex = 53;
            this.numericUpDown_visibility.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_visibility.ValueChanged += new System.EventHandler(this.numericUpDown_visibility_ValueChanged);
            // 
            // labelX_alpha
            // 
            // 
            // 
            // 
            this.labelX_alpha.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_alpha.ForeColor = System.Drawing.Color.Silver;
            this.labelX_alpha.Location = new System.Drawing.Point(195, 105);
            this.labelX_alpha.Name = "labelX_alpha";
            this.labelX_alpha.Size = new System.Drawing.Size(83, 21);
            this.labelX_alpha.TabIndex = 52;
            this.labelX_alpha.Text = "透明度";
            // 
            // numericUpDown_bound
            // 
            this.numericUpDown_bound.DecimalPlaces = 2;
            this.numericUpDown_bound.Enabled = false;
            this.numericUpDown_bound.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_bound.Location = new System.Drawing.Point(284, 132);
            this.numericUpDown_bound.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_bound.Name = "numericUpDown_bound";
            this.numericUpDown_bound.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_bound.TabIndex = 55;
            this.numericUpDown_bound.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.numericUpDown_bound.ValueChanged += new System.EventHandler(this.numericUpDown_bound_ValueChanged);
            // 
            // labelX_border
            // 
            // 
            // 
            // 
            this.labelX_border.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_border.ForeColor = System.Drawing.Color.Silver;
            this.labelX_border.Location = new System.Drawing.Point(195, 132);
            this.labelX_border.Name = "labelX_border";
            this.labelX_border.Size = new System.Drawing.Size(83, 21);
            this.labelX_border.TabIndex = 54;
            this.labelX_border.Text = "边界";
            // 
            // numericUpDown_DummySize
            // 
            this.numericUpDown_DummySize.DecimalPlaces = 2;
            this.numericUpDown_DummySize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_DummySize.Location = new System.Drawing.Point(284, 159);
            this.numericUpDown_DummySize.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numericUpDown_DummySize.Minimum = new decimal(new int[] {
            1410065407,
            2,
            0,
            -2147483648});
            this.numericUpDown_DummySize.Name = "numericUpDown_DummySize";
            this.numericUpDown_DummySize.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_DummySize.TabIndex = 57;
            this.numericUpDown_DummySize.Value = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numericUpDown_DummySize.ValueChanged += new System.EventHandler(this.numericUpDown_DummySize_ValueChanged);
            // 
            // labelX_DummySize
            // 
            // 
            // 
            // 
            this.labelX_DummySize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_DummySize.ForeColor = System.Drawing.Color.Silver;
            this.labelX_DummySize.Location = new System.Drawing.Point(195, 159);
            this.labelX_DummySize.Name = "labelX_DummySize";
            this.labelX_DummySize.Size = new System.Drawing.Size(83, 21);
            this.labelX_DummySize.TabIndex = 56;
            this.labelX_DummySize.Text = "虚拟体大小";
            // 
            // button_Edit
            // 
            this.button_Edit.ForeColor = System.Drawing.Color.Black;
            this.button_Edit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Edit.Location = new System.Drawing.Point(393, 105);
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(88, 23);
            this.button_Edit.TabIndex = 58;
            this.button_Edit.Text = "编辑";
            this.button_Edit.UseVisualStyleBackColor = true;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // button_default
            // 
            this.button_default.ForeColor = System.Drawing.Color.Black;
            this.button_default.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_default.Location = new System.Drawing.Point(393, 143);
            this.button_default.Name = "button_default";
            this.button_default.Size = new System.Drawing.Size(88, 23);
            this.button_default.TabIndex = 59;
            this.button_default.Text = "创建默认光晕";
            this.button_default.UseVisualStyleBackColor = true;
            this.button_default.Click += new System.EventHandler(this.button_default_Click);
            // 
            // panel_lensFlareTexture
            // 
            this.panel_lensFlareTexture.Location = new System.Drawing.Point(600, 39);
            this.panel_lensFlareTexture.Name = "panel_lensFlareTexture";
            this.panel_lensFlareTexture.Size = new System.Drawing.Size(200, 219);
            this.panel_lensFlareTexture.TabIndex = 64;
            // 
            // DynamicLensFlareForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(812, 373);
            this.Controls.Add(this.panel_lensFlareTexture);
            this.Controls.Add(this.listBox_LensFlare);
            this.Controls.Add(this.button_default);
            this.Controls.Add(this.button_Edit);
            this.Controls.Add(this.numericUpDown_DummySize);
            this.Controls.Add(this.labelX_DummySize);
            this.Controls.Add(this.numericUpDown_bound);
            this.Controls.Add(this.labelX_border);
            this.Controls.Add(this.numericUpDown_visibility);
            this.Controls.Add(this.labelX_alpha);
            this.Controls.Add(this.numericUpDown_Size);
            this.Controls.Add(this.labelX_Size);
            this.Controls.Add(this.numericUpDown_Height);
            this.Controls.Add(this.labelX_Height);
            this.Controls.Add(this.numericUpDown_Y);
            this.Controls.Add(this.labelX_Y);
            this.Controls.Add(this.numericUpDown_X);
            this.Controls.Add(this.labelX_X);
            this.Controls.Add(this.button_LensFlarePathLocal);
            this.Controls.Add(this.button_LensFlareTexPath);
            this.Controls.Add(this.textBoxX_LensFlareTex);
            this.Controls.Add(this.labelX_LensFlareTex);
            this.Controls.Add(this.button_DeleteLensFlare);
            this.Controls.Add(this.button_AddLensFlare);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DynamicLensFlareForm";
            this.ShowIcon = false;
            this.Text = "镜头光晕";
            this.numericUpDown_X.EndInit();
            this.numericUpDown_Y.EndInit();
            this.numericUpDown_Height.EndInit();
            this.numericUpDown_Size.EndInit();
            this.numericUpDown_visibility.EndInit();
            this.numericUpDown_bound.EndInit();
            this.numericUpDown_DummySize.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_DeleteLensFlare;
        private System.Windows.Forms.Button button_AddLensFlare;
        /// <summary>
        /// Each row stands for the entry at the same index in the current list.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_LensFlare;
        private System.Windows.Forms.Button button_LensFlarePathLocal;
        private System.Windows.Forms.Button button_LensFlareTexPath;
        /// <summary>
        /// Disabled in the designer, so only code sets its text, and each change reloads the
        /// preview.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_LensFlareTex;
        private DevComponents.DotNetBar.LabelX labelX_LensFlareTex;
        /// <summary>
        /// Range 1 to 10 with default 3 in the designer; feeds lensflareDescTexNumX and the
        /// preview's StrideX.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_X;
        private DevComponents.DotNetBar.LabelX labelX_X;
        private System.Windows.Forms.NumericUpDown numericUpDown_Y;
        private DevComponents.DotNetBar.LabelX labelX_Y;
        private DevComponents.DotNetBar.LabelX labelX_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_Height;
        private DevComponents.DotNetBar.LabelX labelX_Size;
        private System.Windows.Forms.NumericUpDown numericUpDown_Size;
        private DevComponents.DotNetBar.LabelX labelX_alpha;
        private System.Windows.Forms.NumericUpDown numericUpDown_visibility;
        private DevComponents.DotNetBar.LabelX labelX_border;
        /// <summary>
        /// Disabled in the designer; its value still follows the descriptor through
        /// UpdateLensFlareParamPanel.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_bound;
        private DevComponents.DotNetBar.LabelX labelX_DummySize;
        private System.Windows.Forms.NumericUpDown numericUpDown_DummySize;
        private System.Windows.Forms.Button button_Edit;
        private System.Windows.Forms.Button button_default;
        /// <summary>
        /// Hosts m_TexView, which InitTextureView adds here.
        /// </summary>
        private System.Windows.Forms.Panel panel_lensFlareTexture;

        #endregion
    }
}
