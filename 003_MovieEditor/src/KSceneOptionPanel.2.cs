/*
 * Keeps a settings window in step with the editor's render and engine options. Init reads each
 * option through CommandHelper.GetEditorProperty, plus the editor-render flag from
 * EngineLayer.atlEditor, into the check boxes, slider and color button. Each check-box handler
 * then writes its own option back through the matching setter. m_bNoNeedToUpdate is raised for the
 * whole of Init so the change events its assignments fire are not echoed back. The view-angle
 * factor flows from slider to text box to scene, stored on the scene as a fraction of the 0–100
 * text value. The background color is previewed live from a non-modal color dialog and then
 * committed or rolled back when that dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using EditorControl;

namespace MovieEditor
{
    public partial class KSceneOptionPanel : Form
    {
        /// <summary>
        /// Scene whose view-angle factor and foliage streaming size this panel edits; may be null,
        /// in which case Init falls back to a factor of 1.0 and the foliage button stops after
        /// validating its input.
        /// </summary>
        private MovieEngineCLR.KGSceneCLR   m_Scene = null;
        /// <summary>
        /// True between the Shown and FormClosing events, so callers can ask through IsShow whether
        /// the panel is on screen.
        /// </summary>
        private bool                        m_bIsShow = false;
        /// <summary>
        /// True only while Init copies stored values into controls; every handler that checks it
        /// returns early, so those programmatic changes are not written back as user edits.
        /// </summary>
        private bool                        m_bNoNeedToUpdate = false;
        /// <summary>
        /// Last slider value copied to the text box; it starts at 0, so the first ValueChanged
        /// carrying any other value passes through.
        /// </summary>
        private int m_nSliderFactorOldValue = 0;
        
        /// <summary>
        /// Exposes m_bIsShow; outside code may set it, but the next Shown or FormClosing event
        /// overwrites it again.
        /// </summary>
        public bool IsShow
        { 
            get
            {
                return m_bIsShow;
            }
            
            set
            {
                m_bIsShow = value;
            }
        }
        /// <summary>
        /// The scene is stored before InitializeComponent and Init because Init reads it, and
        /// InitializeComponent must run first because Init writes into the controls it creates.
        /// </summary>
        public KSceneOptionPanel(MovieEngineCLR.KGSceneCLR scene)
        {
            m_Scene = scene;
            InitializeComponent();
            Init();
        }

        private void KSceneOptionPanel_Shown(object sender, EventArgs e)
        {
            m_bIsShow = true;
        }

        private void KSceneOptionPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bIsShow = false;
        }

        /// <summary>
        /// Each GetEditorProperty result is cast directly, so each option must come back boxed as
        /// bool, or as Int32 for the background color, or the cast throws.
        /// </summary>
        private void Init()
        {
            m_bNoNeedToUpdate = true;
            float fViewAngleFactor = 1.0f;
            if(null != m_Scene)
                fViewAngleFactor = m_Scene.GetViewAngleFactor();
            // The scene keeps the factor as a fraction and the slider shows percent, e.g. 0.55
            // becomes 55; setting Value fires slider_ViewAngleFactor_ValueChanged, which fills the
            // text box, but the text handler returns on the raised guard, so the scene is not
            // written back.
            int nSlideValue = (int)(fViewAngleFactor * 100.0f);
            slider_ViewAngleFactor.Value = nSlideValue;

            checkBox_Client.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_CLIENT);
            checkBox_Entity.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENTITY);
            checkBox_Env.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENT);
            checkBox_FPS.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FPSHISTORY);
            checkBox_FRUTEX.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FRUTEX);
            checkBox_Grass.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_GRASS);
            checkBox_Info.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO);
            checkBox_SFX.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SFX);
            checkBox_Stone.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_STONE);
            checkBox_Terrain.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TERRAIN);
            checkBox_Tree.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TREE);
            checkBox_VideoInfo.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO);
            checkBoxX_TrrainLOD.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_TerrainLod);
            checkBox_ObjectLOD.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_ObjectLod);
            checkBoxX_Water.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_WATER);
            checkBoxX_EnvVolume.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENTVOLUME);
            // Far grass and far tree are shown inverted: a checked box means the stored option is
            // false, and their handlers negate again when writing back.
            checkBoxX_FarGrass.Checked = !((bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENIGINE_OPTION_FAR_GRASS));
            checkBoxX_FarTree.Checked = !((bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENIGINE_OPTION_FAR_TREE));
            checkBoxX_GrassOptimization.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION);
            checkBox_Background.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround);

            checkBox_EnvCubeMap.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap);
            checkBoxX_BakedShadow.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW);
            checkBoxX_Fur.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR);
            checkBox_Scene.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SCENE_AID_OBJ);
            checkBox_Pointlight.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_POINT_SIGN);

            // The color is stored as a packed ARGB integer; Color.FromArgb(int) restores alpha as
            // well as the RGB channels.
            Int32 nColor = (Int32)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor);
            button_BGColor.BackColor = Color.FromArgb(nColor);

            // Editor rendering is read from EngineLayer.atlEditor rather than from the
            // CommandHelper property set, and its handler writes back there too.
            checkBox_EditorRender.Checked = EngineLayer.atlEditor.isEnableEditorRender();
            checkBoxX_SelectMark.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_SelectMark);
            checkBoxX_CameraAsMainPlayer.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer);

            // Lowered only after every control is filled, so that from here on only later changes
            // reach the setters.
            m_bNoNeedToUpdate = false;
        }

        /// <summary>
        /// The check-box handlers below share one pattern: skip while Init runs, otherwise push the
        /// box's Checked value to its one option.
        /// </summary>
        private void checkBox_Terrain_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TERRAIN, checkBox_Terrain.Checked);
        }

        private void checkBox_Grass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_GRASS, checkBox_Grass.Checked);
        }

        private void checkBox_Env_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENT, checkBox_Env.Checked);
        }

        private void checkBox_Entity_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENTITY, checkBox_Entity.Checked);
        }

        private void checkBox_Client_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_CLIENT, checkBox_Client.Checked);
        }

        private void checkBox_Scene_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SCENE_AID_OBJ, checkBox_Scene.Checked);
        }

        private void checkBox_SFX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SFX, checkBox_SFX.Checked);
        }

        private void checkBox_Tree_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TREE, checkBox_Tree.Checked);
        }

        private void checkBox_Info_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, checkBox_Info.Checked);
        }

        private void checkBox_VideoInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO, checkBox_VideoInfo.Checked);
        }

        private void checkBox_Stone_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_STONE, checkBox_Stone.Checked);
        }

        private void checkBox_FRUTEX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FRUTEX, checkBox_FRUTEX.Checked);
        }

        private void checkBox_FPS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FPSHISTORY, checkBox_FPS.Checked);
        }

        private void checkBoxX_TrrainLOD_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            bool bValue = checkBoxX_TrrainLOD.Checked;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TerrainLod, bValue);
        }

        private void checkBox_ObjectLOD_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            bool bValue = checkBox_ObjectLOD.Checked;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_ObjectLod, bValue);
        }

        /// <summary>
        /// Opens the picker non-modally with both old and new color set to the stored value, so a
        /// cancelled dialog has a value to restore; edits apply live through AfterColorChangeEvent
        /// and are settled in CloseColorDialog.
        /// </summary>
        private void button_BGColor_Click(object sender, EventArgs e)
        {

            Int32 nColor = (Int32)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor);

            ColorPickerDialog ColorDialog = new ColorPickerDialog(button_BGColor.BackColor);
            ColorDialog.colorOld = Color.FromArgb(nColor);
            ColorDialog.colorNew = Color.FromArgb(nColor);
            ColorDialog.updateValue();
            ColorDialog.AfterColorChangeEvent += new ColorChangeEvent(AfterColorChangeEvent);
            ColorDialog.FormClosing += new FormClosingEventHandler(CloseColorDialog);
            ColorDialog.Show(this);
        }

        /// <summary>
        /// Live preview: each color change in the open dialog is written straight to the stored
        /// option while the dialog is still open, without touching the button.
        /// </summary>
        private void AfterColorChangeEvent(Object sender, ColorChangeEventArgs e)
        {
            Int32 nColor = e.NewColor.ToArgb();
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, nColor);
            return;
        }

        /// <summary>
        /// Settles the preview: any result other than OK, such as closing through the window's
        /// close box, restores colorOld to both the option and the button, while OK commits
        /// colorNew to both; exceptions are swallowed so none propagates out of the closing event.
        /// </summary>
        private void CloseColorDialog(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog cpd = sender as ColorPickerDialog;
                if(null == cpd)
                    return;

                if (cpd.DialogResult != DialogResult.OK)
                {
                    Int32 nColor = cpd.colorOld.ToArgb();
                    button_BGColor.BackColor = cpd.colorOld;
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, nColor);
                }
                else
                {
                    button_BGColor.BackColor = cpd.colorNew;
                    Int32 nColor = cpd.colorNew.ToArgb();
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, nColor);
                }
            }
            catch { }
        }

        private void checkBox_Pointlight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_POINT_SIGN, checkBox_Pointlight.Checked);
        }

        private void checkBoxX_SelectMark_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_SelectMark, checkBoxX_SelectMark.Checked);
        }

        private void checkBoxX_Water_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_WATER, checkBoxX_Water.Checked);
        }

        private void checkBoxX_EnvVolume_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENTVOLUME, checkBoxX_EnvVolume.Checked);
        }

        /// <summary>
        /// The selected ComboItem's Tag is expected to hold the package index as a boxed Int32,
        /// which is passed to CommandHelper.SetCurrentPackageIndex.
        /// </summary>
        private void comboBoxCurrentPackageIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            ComboBoxEx comboBoxEx = sender as ComboBoxEx;
            if(null == comboBoxEx)
                return;
            DevComponents.Editors.ComboItem comboItem = comboBoxEx.SelectedItem as DevComponents.Editors.ComboItem;
            CommandHelper.SetCurrentPackageIndex((Int32)comboItem.Tag);
            return;
        }

        /// <summary>
        /// Accepts a percent from 0 to 100 and stores it on the scene as a fraction, e.g. "80"
        /// becomes 0.8. Out-of-range input is replaced with the scene's current factor times 100,
        /// which raises TextChanged again with an in-range value; unparsable text is dropped by the
        /// empty catch. Typing here does not move the slider.
        /// </summary>
        private void textBoxViewAngleFactor_TextChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            try
            {
                float fNewViewAngleFactor = float.Parse(textBoxViewAngleFactor.Text);
                if (fNewViewAngleFactor >= 0.0f && fNewViewAngleFactor <= 100.0f)
                {
                    fNewViewAngleFactor /= 100.0f;
                    m_Scene.SetViewAngleFactor(fNewViewAngleFactor);
                }
                else
                {
                    // With no scene, the rejected text is reset to 0.
                    fNewViewAngleFactor = 0.0f;
                    if(null != m_Scene)
                        fNewViewAngleFactor = m_Scene.GetViewAngleFactor() * 100.0f;
                    textBoxViewAngleFactor.Text = fNewViewAngleFactor.ToString();
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies a changed slider value to the text box, which then drives
        /// textBoxViewAngleFactor_TextChanged; it has no guard of its own and relies on that
        /// handler's check of m_bNoNeedToUpdate. Comparing with m_nSliderFactorOldValue skips
        /// repeat notifications of the same value.
        /// </summary>
        private void slider_ViewAngleFactor_ValueChanged(object sender, EventArgs e)
        {
            int nNewValue = slider_ViewAngleFactor.Value;
            if (m_nSliderFactorOldValue == nNewValue)
                return;
            m_nSliderFactorOldValue = nNewValue;
            textBoxViewAngleFactor.Text = nNewValue.ToString();
        }

        /// <summary>
        /// Writes the negation, so a checked box stores false, mirroring the inverted read in Init.
        /// </summary>
        private void checkBoxX_FarGrass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENIGINE_OPTION_FAR_GRASS, !checkBoxX_FarGrass.Checked);
        }

        private void checkBox_Background_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround, checkBox_Background.Checked);
        }

        private void checkBox_EnvCubeMap_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap, checkBox_EnvCubeMap.Checked);
        }

        /// <summary>
        /// Convert.ToInt32 throws on non-numeric or too-large text, and the catch shows the same
        /// prompt as the range check, e.g. "0", "4001" and "abc" all give the message while "4000"
        /// is applied. The null-scene check comes only after validation, so bad input still gets
        /// the message.
        /// </summary>
        private void buttonXFoliageStreamingViewSize_Click(object sender, EventArgs e)
        {
            try
            {
                int value = Convert.ToInt32(textBoxFoliageStreamingViewSize.Text);
                if (value > 4000 || value <= 0)
                {
                    MessageBox.Show("请输入一个1-4000之间的值");
                    return;
                }

                if (null == m_Scene) return;
                m_Scene.SetFoliageStreamingViewSize(value);
            }
            catch (Exception)
            {
                MessageBox.Show("请输入一个1-4000之间的值");
            }
            
        }

        private void checkBox_EditorRender_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            EngineLayer.atlEditor.EnableEditorRender(checkBox_EditorRender.Checked);
        }

        /// <summary>
        /// As with far grass, the stored option is the opposite of the box's state.
        /// </summary>
        private void checkBoxX_FarTree_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENIGINE_OPTION_FAR_TREE, !checkBoxX_FarTree.Checked);
        }

        private void checkBoxX_GrassOptimization_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION, checkBoxX_GrassOptimization.Checked);
        }

        private void checkBoxX_CameraAsMainPlayer_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer, checkBoxX_CameraAsMainPlayer.Checked);
        }

        private void checkBoxX_BakedShadow_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW, checkBoxX_BakedShadow.Checked);
        }

        private void checkBoxX_Fur_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR, checkBoxX_Fur.Checked);
        }
     
               
    }
}
