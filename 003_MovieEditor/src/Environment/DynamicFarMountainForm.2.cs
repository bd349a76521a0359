/*
 * Edits the far mountain layers held by a KG_EnvironmentCLR object, keeping three parallel
 * sequences aligned by zero-based index: engine layer i, m_FarMountainList[i] and listbox item i.
 * GetAllFarMountainParameters rebuilds the list and listbox from the engine, and
 * SetupParametersToPanelByIndex copies one entry into the controls. Each editing handler copies
 * the selected struct out, changes one field, sends the whole struct to the engine with
 * SetFarMountainByParams, and writes the copy back. Drag and drop reorders by removing and
 * reinserting at matching indices in all three sequences. Texture browsers and colour pickers are
 * modeless and remember the layer index they were opened for. Their change events preview on the
 * engine, and their closing handlers commit or revert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MovieEngineCLR;
using ResourcePack;


namespace MovieEditor.Environment
{
    public partial class DynamicFarMountainForm : DevComponents.DotNetBar.Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// A value type, so reading m_FarMountainList[i] yields a copy. Every handler must assign
        /// the changed copy back to the list, or the list keeps the old values while the engine
        /// holds the new ones. The fields besides strName mirror, in order, the argument lists of
        /// the engine's add, insert, set and get calls.
        /// </summary>
        private struct FAR_MOUNTAIN_PARAM
        {
            /// <summary>
            /// Display name shown in the listbox. It is set by the constructor or by
            /// GetNameFromPath and is never passed to the engine.
            /// </summary>
            public string    strName;
            public string    strTexturePath;
            public string    strBlendTexturePath;
            public float     fTexFactor;
            public float     fCylinderAngleDegree;
            public float     fRadius;
            public float     fHeight;
            public float     fBotmZPos;
            public float     fZRotation;
            public float     fTexCordUTiles;
            /// <summary>
            /// Stored as an int flag. SetupParametersToPanelByIndex shows the checkbox ticked only
            /// for exactly 1, and checkBoxX_TexColor_CheckedChanged writes back only 1 or 0.
            /// </summary>
            public int       bEnableTexColor;
            public float     fFogBlendFactor;
            public float     fBotmBlendHeight;
            public float     fSpeed;
            public float     fBlendTextureRatio;
            /// <summary>
            /// Color and FogColor hold packed ARGB ints in the form produced by
            /// System.Drawing.Color.ToArgb and read back with Color.FromArgb for the two colour
            /// buttons.
            /// </summary>
            public int       Color;
            public int       FogColor;
            /// <summary>
            /// fUpx, fUpy and fUpz are passed through every engine call, but no control in this
            /// form edits them. New layers get 0, 1, 0 from the constructor defaults.
            /// </summary>
            public float     fUpx;
            public float     fUpy;
            public float     fUpz;
            /// <summary>
            /// The Add button passes only a name, so a new layer gets every default listed here. A
            /// parameterless new FAR_MOUNTAIN_PARAM() in GetAllFarMountainParameters bypasses these
            /// defaults and starts from zero and null fields, which the engine then fills through
            /// ref arguments.
            /// </summary>
            public FAR_MOUNTAIN_PARAM(string strName,
                                        string strTexturePath       = "data\\public\\FarMountain\\Texture\\farmountain01.tga",
                                        string strBlendTexturePath  = "",
                                        int    Color                = unchecked((int)0xFFD1A368), //ARGB排序,D1A368
                                        int    FogColor             = unchecked((int)0XFFFFFFFF),
                                        float  fBlendTextureRatio   = 0.0f,
                                        float  fRadius              = 300000.0f,
                                        float  fHeight              = 50000.0f,
                                        float  fZRotation           = 0.0f,
                                        float  fTexCordUTiles       = 15.0f,
                                        float  fBotmZPos            = 0.0f,
                                        float  fCylinderAngleDegree = 360.0f,
                                        float  fBotmBlendHeight     = 0.0f,
                                        float  fFogBlendFactor      = 0.0f,
                                        float  fTexFactor           = 1.0f,
                                        int    bEnableTexColor      = 0,
                                        float  fSpeed               = 0.0f, 
                                        float  fUpx                 = 0.0f , 
                                        float  fUpy                 = 1.0f , 
                                        float  fUpz                 = 0.0f 
                                        )
            {
                // A struct constructor must assign every field before it returns, so each of the
                // twenty fields is set here, including those left at their defaults.
                this.strName                = strName;
                this.strTexturePath         = strTexturePath;
                this.strBlendTexturePath    = strBlendTexturePath;
                this.fBlendTextureRatio     = fBlendTextureRatio;
                this.fRadius                = fRadius;
                this.fHeight                = fHeight;
                this.fZRotation             = fZRotation;
                this.fTexCordUTiles         = fTexCordUTiles;
                this.fBotmZPos              = fBotmZPos;
                this.fCylinderAngleDegree   = fCylinderAngleDegree;
                this.fBotmBlendHeight       = fBotmBlendHeight;
                this.fFogBlendFactor        = fFogBlendFactor;
                this.fTexFactor             = fTexFactor;
                this.Color                  = Color;
                this.FogColor               = FogColor;
                this.bEnableTexColor        = bEnableTexColor;
                this.fSpeed                 = fSpeed;
                this.fUpx                   = fUpx;
                this.fUpy                   = fUpy; 
                this.fUpz                   = fUpz;
            }
            //外界调用的时候保证路径中有Name
            public string GetNameFromPath()
            {
                // Takes the text between the last path separator and the last dot of
                // strTexturePath, stores it in strName and returns it. Because it mutates strName,
                // the change stays only on the variable it is called on. Called on a copy, such as
                // a foreach variable, only the return value carries the name.
                int strIndexBegin, strIndexEnd;
                // Both '/' and '\\' are searched, and the later of the two positions wins, so
                // mixed separators are handled. Example:
                // "data\\public\\FarMountain\\Texture\\farmountain01.tga" has its last backslash
                // at 31 and no '/', so the begin index is 31.
                int strSlashIndex       = strTexturePath.LastIndexOf("/");
                int strBackSlashIndex   = strTexturePath.LastIndexOf("\\");
                strIndexBegin           = strSlashIndex > strBackSlashIndex ? strSlashIndex : strBackSlashIndex;
                // For the same example the last dot is at 45. The begin index becomes 32, and
                // Substring(32, 13) yields "farmountain01".
                strIndexEnd             = strTexturePath.LastIndexOf(".");

                if (strIndexBegin < 0)
                    strIndexBegin = -1;
                // With no dot the name runs to the end of the path, so "tex\\mountain" gives
                // "mountain". A path with no separator starts at 0, so "hill.tga" gives "hill".
                if (strIndexEnd < 0)
                    strIndexEnd = strTexturePath.Length;

                strIndexBegin += 1;
                // If the last dot comes before the last separator, as in "a.b\\c", the computed
                // length is negative and Substring throws ArgumentOutOfRangeException. A null
                // strTexturePath fails at the first LastIndexOf.
                strName         = strTexturePath.Substring(strIndexBegin, strIndexEnd - strIndexBegin);
                
                return strName;
            }
        }

        /// <summary>
        /// Appended to EditorLayer.WorkingDir by plain string concatenation to form the initial
        /// folder of the local file dialogs. It therefore begins with a backslash.
        /// </summary>
        const string m_strFarMountainTexPath = @"\data\source\maps_source\Texture\背景圈轴";

        /// <summary>
        /// Engine-side owner of the layers. Every call addresses a layer by its zero-based uint
        /// index, which must match the index of the same layer in m_FarMountainList and the
        /// listbox.
        /// </summary>
        private KG_EnvironmentCLR m_environment;
        /// <summary>
        /// Listbox index currently under the cursor during a drag, or -1 when there is none.
        /// DragDrop uses it as the drop target. MouseDown, DragDrop and DrawItem (when out of
        /// region) reset it to -1.
        /// </summary>
        private int m_nCurrIndex;
        /// <summary>
        /// SelectedIndex captured at mouse down. MouseMove restores it if the selection differs
        /// when the drag begins. It becomes -1 after a completed move.
        /// </summary>
        private int m_nSrcIndex;
        /// <summary>
        /// Set by DragOver whenever the target item or the above/below position changes. It tells
        /// DrawItem to paint the red insertion line for the invalidated target, and DrawItem clears
        /// it after painting.
        /// </summary>
        private bool m_bIndexChanged;
        /// <summary>
        /// True while the drag cursor is not over any item or has left the listbox. DrawItem then
        /// forgets the target.
        /// </summary>
        private bool m_bIsOutOfRegion;
        /// <summary>
        /// True when the cursor is below the rectangle of the last item. DragDrop then appends the
        /// dragged layer instead of inserting it before the target.
        /// </summary>
        private bool m_bIsUnderButtom;
        /// <summary>
        /// Armed by a left mouse down and consumed by the first mouse move, so one press starts at
        /// most one DoDragDrop.
        /// </summary>
        private bool m_bNeedStartDragDrop;
        /// <summary>
        /// True only while SelectedIndexChanged fills the panel. The ValueChanged and
        /// CheckedChanged handlers return while it is set, so showing a layer's values does not
        /// send them back to the engine.
        /// </summary>
        private bool m_bIsChangingSelectedIndex;
        private System.Drawing.Point m_DragStartPoint;

        /// <summary>
        /// Shared by both colour buttons, so only one picker can be open at a time. It is cleared
        /// only in the two colour closing handlers, after their index check passes.
        /// </summary>
        private bool m_bIsColorPickerDialogBeingShowed;
        /// <summary>
        /// Layer index the colour picker was opened for.
        /// </summary>
        private int m_nColorPickerLayerIndex;
        /// <summary>
        /// Shared by both texture browser buttons and also checked by the two local-file buttons.
        /// It is not set in the constructor, so it starts at the default false.
        /// </summary>
        private bool m_bIsResourceBrowserBeingShowed;
        /// <summary>
        /// Layer index the texture browser was opened for.
        /// </summary>
        private int m_nBrowserLayerIndex;

        /// <summary>
        /// Entry i describes engine layer i and listbox item i. Every add, delete and move updates
        /// all three at the same index.
        /// </summary>
        List<FAR_MOUNTAIN_PARAM> m_FarMountainList;

        #region Save and Load Parameter to Json
        /// <summary>
        /// Json.NET serializes the public fields of each struct, including strName, in list order.
        /// The order matters because LoadParamFromJson recreates engine layers in that order.
        /// </summary>
        public string SaveParamToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(m_FarMountainList);
        }
        /// <summary>
        /// A null string leaves the form and engine untouched. Otherwise all existing engine layers
        /// are deleted first, so that the layers re-added from the JSON take indices 0 to n-1 and
        /// match the new list.
        /// </summary>
        public void LoadParamFromJson(string json)
        {
            if (json == null)
                return;

            // Must run before the list is replaced, because it also clears m_FarMountainList and
            // the listbox and disables the panel.
            DeleteAllFarMountainParameters();
            m_FarMountainList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<FAR_MOUNTAIN_PARAM>>(json);
            foreach (var item in m_FarMountainList)
            {
                // The foreach variable is a read-only copy, so GetNameFromPath does not change the
                // stored entry. The listbox shows the name it returns.
                listBox_FarMountain.Items.Add(item.GetNameFromPath());
                AddFarMountainByParams(item);
            }
            // Selecting item 0 fires SelectedIndexChanged, which fills the panel. EnablePanel is
            // still needed because DeleteAllFarMountainParameters left the controls disabled
            // through ClearPanel.
            if (listBox_FarMountain.Items.Count > 0)
            {
                listBox_FarMountain.SetSelected(0, true);
                EnablePanel();
            }

        }
        #endregion

        /// <summary>
        /// Registers with KEnvironmentManager so this view receives UpdateView broadcasts; the
        /// designer's Dispose removes it again. GetAllFarMountainParameters has to come after
        /// InitializeComponent because it fills the listbox and the panel controls.
        /// </summary>
        public DynamicFarMountainForm(KG_EnvironmentCLR environment)
        {
            m_environment               = environment;
            m_FarMountainList           = new List<FAR_MOUNTAIN_PARAM>();
            m_DragStartPoint            = new Point();
            KEnvironmentManager.Instance.AddEnvironmentView(this);
            m_nSrcIndex                 = -1;
            m_bNeedStartDragDrop        = false;
            m_bIsChangingSelectedIndex  = false;
            m_bIsColorPickerDialogBeingShowed = false;
            InitializeComponent();
            GetAllFarMountainParameters();
        }

        //获取最新数据
        public void ReFreshView()
        {
            // Every edit is pushed to the engine as it happens, so rebuilding from the engine
            // shows the same layers. The selection returns to the first layer.
            GetAllFarMountainParameters();
        }

        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Skips events whose sender is this view itself.
            if (pSender == this)
            {
                return;
            }

            EnvironmentEventEventId eventId = e.EventId;
            // Only ReFreshData triggers a reload. Any other event id is ignored.
            switch (eventId)
            {
                //当环境特效数据需要改变，所有激活的面板更新数据
                case EnvironmentEventEventId.ReFreshData:
                    GetAllFarMountainParameters();
                    break;
            }
        }

        /// <summary>
        /// Enables every editing control. The listbox and the Add button are never disabled by
        /// ClearPanel, so they are not touched here.
        /// </summary>
        private void EnablePanel()
        {
            numericUpDown_Angle.Enabled             = true;
            numericUpDown_BlendHeight.Enabled       = true;
            numericUpDown_BlendTexRatio.Enabled     = true;
            numericUpDown_Height.Enabled            = true;
            numericUpDown_Radius.Enabled            = true;
            numericUpDown_Speed.Enabled             = true;
            numericUpDown_SubColor.Enabled          = true;
            numericUpDown_TexColor.Enabled          = true;
            numericUpDown_TexU.Enabled              = true;
            numericUpDown_YRotation.Enabled         = true;
            numericUpDown_ZMin.Enabled              = true;
            button_Color.Enabled                    = true;
            button_SubColor.Enabled                 = true;
            checkBoxX_TexColor.Enabled              = true;
            button_TexturePath.Enabled              = true;
            button_BlendTexturePath.Enabled         = true;
            button_BlendTexturePathClear.Enabled    = true;
            button_DeleteFarMountain.Enabled        = true;
            button_EditRotation.Enabled             = true;

            button_TexturePathLocal.Enabled         = true;
            button_BlendTexturePathLocal.Enabled    = true;
        }

        /// <summary>
        /// All callers run it only when the listbox is empty. Zeroing the values fires
        /// ValueChanged, but every handler then returns because SelectedIndex is -1. Both colour
        /// buttons fall to Color.FromArgb(0), fully transparent black.
        /// </summary>
        private void ClearPanel()
        {
            textBoxX_TexturePath.Text               = "";
            textBoxX_BlendTexturePath.Text          = "";
            numericUpDown_BlendTexRatio.Value       = 0.0m;
            numericUpDown_Radius.Value              = 0.0m;
            numericUpDown_Height.Value              = 0.0m;
            numericUpDown_YRotation.Value           = 0.0m;
            numericUpDown_TexU.Value                = 0.0m;
            numericUpDown_ZMin.Value                = 0.0m;
            numericUpDown_Angle.Value               = 0.0m;
            numericUpDown_BlendHeight.Value         = 0.0m;
            numericUpDown_TexColor.Value            = 0.0m;
            button_Color.BackColor                  = Color.FromArgb(0);
            button_SubColor.BackColor               = Color.FromArgb(0);
            checkBoxX_TexColor.Checked              = false;
            numericUpDown_Speed.Value               = 0.0m;

            numericUpDown_Angle.Enabled             = false;
            numericUpDown_BlendHeight.Enabled       = false;
            numericUpDown_BlendTexRatio.Enabled     = false;
            numericUpDown_Height.Enabled            = false;
            numericUpDown_Radius.Enabled            = false;
            numericUpDown_Speed.Enabled             = false;
            numericUpDown_SubColor.Enabled          = false;
            numericUpDown_TexColor.Enabled          = false;
            numericUpDown_TexU.Enabled              = false;
            numericUpDown_YRotation.Enabled         = false;
            numericUpDown_ZMin.Enabled              = false;
            button_Color.Enabled                    = false;
            button_SubColor.Enabled                 = false;
            checkBoxX_TexColor.Enabled              = false;
            button_TexturePath.Enabled              = false;
            button_BlendTexturePath.Enabled         = false;
            button_BlendTexturePathClear.Enabled    = false;
            button_DeleteFarMountain.Enabled        = false;
            button_EditRotation.Enabled             = false;
            button_TexturePathLocal.Enabled         = false;
            button_BlendTexturePathLocal.Enabled    = false;
        }

        /// <summary>
        /// Copies one list entry into the controls, converting floats to decimal.
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the control's
        /// Minimum..Maximum, for example an fTexFactor above 1 for numericUpDown_TexColor. The
        /// method sets no guard itself, so callers that must not write back set
        /// m_bIsChangingSelectedIndex.
        /// </summary>
        private void SetupParametersToPanelByIndex(int index)
        {
            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[index];
            textBoxX_TexturePath.Text           = parameters.strTexturePath;
            textBoxX_BlendTexturePath.Text      = parameters.strBlendTexturePath;
            numericUpDown_BlendTexRatio.Value   = (decimal)parameters.fBlendTextureRatio;
            numericUpDown_Radius.Value          = (decimal)parameters.fRadius;
            numericUpDown_Height.Value          = (decimal)parameters.fHeight;
            // The control named YRotation edits the field fZRotation.
            numericUpDown_YRotation.Value       = (decimal)parameters.fZRotation;
            numericUpDown_TexU.Value            = (decimal)parameters.fTexCordUTiles;
            numericUpDown_ZMin.Value            = (decimal)parameters.fBotmZPos;
            numericUpDown_Angle.Value           = (decimal)parameters.fCylinderAngleDegree;
            numericUpDown_BlendHeight.Value     = (decimal)parameters.fBotmBlendHeight;
            numericUpDown_TexColor.Value        = (decimal)parameters.fTexFactor;
            // numericUpDown_SubColor holds fFogBlendFactor, while the FogColor colour itself is
            // shown on button_SubColor.
            numericUpDown_SubColor.Value        = (decimal)parameters.fFogBlendFactor;
            button_Color.BackColor              = System.Drawing.Color.FromArgb(parameters.Color);
            button_SubColor.BackColor           = System.Drawing.Color.FromArgb(parameters.FogColor);
            numericUpDown_Speed.Value           = (decimal)parameters.fSpeed;
            checkBoxX_TexColor.Checked          = parameters.bEnableTexColor == 1 ? true : false;
        }

        /// <summary>
        /// Rebuilds m_FarMountainList and the listbox from the engine, reading layers 0 to count-1
        /// in order so the indices line up.
        /// </summary>
        private void GetAllFarMountainParameters()
        {
            uint ulCount = m_environment.GetFarMountainCount();
            m_FarMountainList.Clear();
            try
            {
                // Clearing the selection before the items means SelectedIndexChanged sees no
                // selected index while the list is empty.
                listBox_FarMountain.ClearSelected();
                if (listBox_FarMountain.Items.Count > 0)
                    listBox_FarMountain.Items.Clear();

                for (uint i = 0; i < ulCount; i++)
                {
                    FAR_MOUNTAIN_PARAM parameters;
                    // Starts from an all-zero struct. The engine fills every field except strName
                    // through the ref arguments, with the layer index passed last.
                    parameters = new FAR_MOUNTAIN_PARAM();
                    m_environment.GetFarMountainParameters(ref parameters.strTexturePath,
                        ref parameters.strBlendTexturePath,
                        ref  parameters.fTexFactor,
                        ref parameters.fCylinderAngleDegree,
                        ref parameters.fRadius,
                        ref parameters.fHeight,
                        ref parameters.fBotmZPos,
                        ref parameters.fZRotation,
                        ref parameters.fTexCordUTiles,
                        ref parameters.bEnableTexColor,
                        ref parameters.fFogBlendFactor,
                        ref parameters.fBotmBlendHeight,
                        ref parameters.fSpeed,
                        ref parameters.fBlendTextureRatio,
                        ref parameters.Color,
                        ref parameters.FogColor,
                        ref parameters.fUpx,
                        ref parameters.fUpy,
                        ref parameters.fUpz,
                        i);
                    m_FarMountainList.Add(parameters);
                    // Called on the local after it was added to the list. The listbox text on the
                    // next line comes from this local's freshly set strName.
                    parameters.GetNameFromPath();

                    listBox_FarMountain.Items.Add(parameters.strName);
                }

                //选中第一个远山，显示第一个远山的参数
                if (ulCount > 0)
                {
                    // SetSelected fires SelectedIndexChanged, which fills the panel under the
                    // guard. The explicit fill on the next line assigns the same values again, so
                    // NumericUpDown raises no further ValueChanged.
                    listBox_FarMountain.SetSelected(0, true);
                    SetupParametersToPanelByIndex(0);
                    EnablePanel();
                }
                else
                {
                    ClearPanel();
                }
            }
            catch (System.Exception e)
            {
                // Any exception, including an out-of-range value from the panel fill, ends the
                // rebuild with a message box. The list and listbox keep whatever was added up to
                // that point.
                MessageBox.Show(e.Message);
            }
        }

        //删除所有远山 清空所有远山相关控件
        private void DeleteAllFarMountainParameters()
        {
            // The count is read once. Index 0 is then deleted that many times, so a three-layer
            // engine gets DeleteFarMountain(0) three times.
            uint ulCount = m_environment.GetFarMountainCount();
            while (ulCount > 0)
            {
                ulCount--;
                m_environment.DeleteFarMountain(0);
            }
            m_FarMountainList.Clear();
            listBox_FarMountain.Items.Clear();
            ClearPanel();
        }

        private void AddFarMountainByParams(FAR_MOUNTAIN_PARAM parameters)
        {
            // Appends a layer at the end of the engine's sequence. The caller must append to
            // m_FarMountainList and the listbox as well so the indices stay matched.
            m_environment.AddFarMountain(parameters.strTexturePath,
                parameters.strBlendTexturePath,
                parameters.fTexFactor,
                parameters.fCylinderAngleDegree,
                parameters.fRadius,
                parameters.fHeight,
                parameters.fBotmZPos,
                parameters.fZRotation,
                parameters.fTexCordUTiles,
                parameters.bEnableTexColor,
                parameters.fFogBlendFactor,
                parameters.fBotmBlendHeight,
                parameters.fSpeed,
                parameters.fBlendTextureRatio,
                parameters.Color,
                parameters.FogColor,
                parameters.fUpx,
                parameters.fUpy,
                parameters.fUpz);
        }

        private void InsertFarMountainByParams(FAR_MOUNTAIN_PARAM parameters, uint index)
        {
            // Unlike SetFarMountainByParams, the index comes first here. It must equal the
            // position used for the list and listbox insert.
            m_environment.InsertFarMountain(index,
                parameters.strTexturePath,
                parameters.strBlendTexturePath,
                parameters.fTexFactor,
                parameters.fCylinderAngleDegree,
                parameters.fRadius,
                parameters.fHeight,
                parameters.fBotmZPos,
                parameters.fZRotation,
                parameters.fTexCordUTiles,
                parameters.bEnableTexColor,
                parameters.fFogBlendFactor,
                parameters.fBotmBlendHeight,
                parameters.fSpeed,
                parameters.fBlendTextureRatio,
                parameters.Color,
                parameters.FogColor,
                parameters.fUpx,
                parameters.fUpy,
                parameters.fUpz);
        }

        private void SetFarMountainByParams(FAR_MOUNTAIN_PARAM parameters, uint index)
        {
            // The only path by which edits reach an existing engine layer. The whole struct is
            // re-sent, so fields other than the one being edited go along unchanged, and the index
            // is the last argument.
            m_environment.SetFarMountainParamters(parameters.strTexturePath,
                parameters.strBlendTexturePath,
                parameters.fTexFactor,
                parameters.fCylinderAngleDegree,
                parameters.fRadius,
                parameters.fHeight,
                parameters.fBotmZPos,
                parameters.fZRotation,
                parameters.fTexCordUTiles,
                parameters.bEnableTexColor,
                parameters.fFogBlendFactor,
                parameters.fBotmBlendHeight,
                parameters.fSpeed,
                parameters.fBlendTextureRatio,
                parameters.Color,
                parameters.FogColor,
                parameters.fUpx,
                parameters.fUpy,
                parameters.fUpz,
                index);
        }

        #region UI callbacks

        /// <summary>
        /// Arms a possible drag on a left press over a selected listbox and resets the
        /// drag-tracking state left from any previous drag.
        /// </summary>
        private void listBox_FarMountain_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            if (listbox.SelectedItem == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                m_nCurrIndex = -1;
                m_bIndexChanged = false; ;
                m_bIsOutOfRegion = false; ;
                m_bIsUnderButtom = false;
                m_bNeedStartDragDrop = true;
                m_DragStartPoint.X = e.X;
                m_DragStartPoint.Y = e.Y;
                m_nSrcIndex = listbox.SelectedIndex;
            }
        }

        private void listBox_FarMountain_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            if (m_bNeedStartDragDrop == true)
            {
                // Any movement of at least one pixel starts the drag, for example from (10,5) to
                // (10,6). No system drag threshold is applied.
                if ((Math.Abs(m_DragStartPoint.X - e.X) > 0) ||
                    (Math.Abs(m_DragStartPoint.Y - e.Y) > 0))
                {
                    //restore item select state
                    if (m_nSrcIndex != -1 && m_nSrcIndex != listbox.SelectedIndex)
                    {
                        // Puts the selection back on the item that was selected at mouse down, so
                        // the drag moves that item.
                        listbox.SelectedIndex = m_nSrcIndex;
                    }

                    m_bNeedStartDragDrop = false;

                    // DoDragDrop returns only after the drop or cancel. DragOver and DragDrop on
                    // this same listbox run in between. The string passed as data is not read
                    // back, because DragDrop works from SelectedIndex.
                    listbox.DoDragDrop(listbox.SelectedItem, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Tracks the drop target while the cursor moves, and repaints only when the target item or
        /// its above/below state changes.
        /// </summary>
        private void listBox_FarMountain_DragOver(object sender, DragEventArgs e)
        {
            ListBox listbox = (ListBox)sender;

            e.Effect = DragDropEffects.Move;
            // DragEventArgs gives screen coordinates, so they are converted to listbox client
            // coordinates before the hit test.
            System.Drawing.Point pt = listbox.PointToClient(new System.Drawing.Point(e.X, e.Y));
            int index = listbox.IndexFromPoint(pt);
            // IndexFromPoint returns -1 when the point is over no item. That marks the cursor as
            // out of region, and DrawItem then drops the target.
            if (index < 0)
            {
                m_bIsOutOfRegion = true;
                return;
            }
            m_bIsOutOfRegion = false;
            Rectangle rc = listbox.GetItemRectangle(index);
            // Only for the last item does it matter whether the point lies below its rectangle.
            // Each flip between the two states sets m_bIndexChanged, so the marker moves between
            // the top and bottom edge.
            if (index == listbox.Items.Count - 1)
            {
                if (rc.Bottom < pt.Y)
                {
                    if (!m_bIsUnderButtom)
                    {
                        m_bIsUnderButtom = true;
                        m_bIndexChanged = true;
                    }
                }
                else
                {
                    if (m_bIsUnderButtom)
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
            // Same target and no flip means the marker is already painted, so nothing is
            // invalidated.
            if (m_nCurrIndex == index && !m_bIndexChanged)
                return;
            m_bIndexChanged = true;
            // Invalidating the old target erases its marker, and invalidating the new one makes
            // DrawItem paint the marker there.
            if (m_nCurrIndex >= 0)
                listbox.Invalidate(listbox.GetItemRectangle(m_nCurrIndex));
            listbox.Invalidate(rc);
            m_nCurrIndex = index;
        }

        /// <summary>
        /// Moves the selected layer in all three sequences. Example with A,B,C,D: dragging B (index
        /// 1) onto D (index 3) removes B to give A,C,D, shifts the target to 2, and inserts to give
        /// A,C,B,D. Dropping onto an item places the dragged one before it.
        /// </summary>
        private void listBox_FarMountain_DragDrop(object sender, DragEventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            if (m_nCurrIndex < 0)
                return;

            // These drops would reproduce the same order. For example, dragging B onto C gives
            // target 2, and removing B shifts it to 1, where B already was. So only the marker is
            // erased.
            if (listbox.SelectedIndex == m_nCurrIndex ||
                (listbox.SelectedIndex == m_nCurrIndex - 1 && !m_bIsUnderButtom))
            {
                listbox.Invalidate(listbox.GetItemRectangle(m_nCurrIndex));
                m_nCurrIndex = -1;
                return;
            }

            int srcIndex = listbox.SelectedIndex;
            object item = listbox.Items[srcIndex];

            m_nSrcIndex = -1;
            
            // The struct is copied out before RemoveAt so it can be reinserted.
            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[srcIndex];

            listbox.Items.RemoveAt(srcIndex);
            m_FarMountainList.RemoveAt(srcIndex);
            // The engine layer is deleted and re-added from the copied struct, rather than moved,
            // so its index matches the listbox and list after the move.
            m_environment.DeleteFarMountain((uint)srcIndex);
            if (m_bIsUnderButtom)
            {
                // Below the last item, the layer goes to the end of all three sequences.
                listbox.Items.Add(item);
                m_FarMountainList.Add(parameters);
                AddFarMountainByParams(parameters);
            }
            else
            {
                // Removing the source shifts every later item down by one, so a target after the
                // source must be reduced to keep pointing at the same item.
                if (m_nCurrIndex > srcIndex)
                {
                    m_nCurrIndex--;
                }
                listbox.Items.Insert(m_nCurrIndex, item);
                m_FarMountainList.Insert(m_nCurrIndex, parameters);
                InsertFarMountainByParams(parameters, (uint)m_nCurrIndex);
            }
            // Selecting the moved item fires SelectedIndexChanged, which refills the panel from
            // the list entry at its new index.
            listbox.SelectedIndex = m_nCurrIndex;
            listbox.Invalidate(listbox.GetItemRectangle(m_nCurrIndex));
            m_nCurrIndex = -1;
        }

        /// <summary>
        /// Owner-draws each item and paints a red 2-pixel insertion line on the drop target.
        /// </summary>
        private void listBox_FarMountain_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            //draw background color
            e.DrawBackground();

            //draw focus rect
            e.DrawFocusRectangle();

            // An out-of-region cursor forgets the target here during painting. DragLeave
            // invalidates the target rectangle so this code runs.
            if (m_bIsOutOfRegion == true)
                m_nCurrIndex = -1;

            // The flag is cleared after one draw, so the line appears on the repaint that DragOver
            // or DragLeave requested.
            if (m_bIndexChanged == true && m_nCurrIndex == e.Index)
            {
                m_bIndexChanged = false;
                if (m_bIsUnderButtom)
                {
                    // The bottom-edge line means "append after the last item". The top-edge line
                    // at 1248 means "insert before this item".
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2), new Point(e.Bounds.X, e.Bounds.Bottom - 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Bottom - 1));
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(225, 0, 0), 2), new Point(e.Bounds.X, e.Bounds.Y + 1), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Y + 1));
                }
            }
            StringFormat sf = StringFormat.GenericDefault;
            // Vertically centres the item text within its bounds.
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, sf);
        }

        /// <summary>
        /// With variable owner draw, each item's height is its measured text height rounded up. For
        /// example, a text of 57.3 by 13.8 pixels gives width 58 and height 14.
        /// </summary>
        private void listBox_FarMountain_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            if (e.Index >= listbox.Items.Count)
                return;

            SizeF twsTextSize = e.Graphics.MeasureString(listbox.Items[e.Index].ToString(), listbox.Font);
            e.ItemWidth     = (int)Math.Ceiling(twsTextSize.Width);
            e.ItemHeight    = (int)Math.Ceiling(twsTextSize.Height);

            // With a single item the horizontal extent is set outright, so it can shrink.
            // Otherwise it only grows to the widest item measured.
            if (listbox.Items.Count == 1)
            {
                listbox.HorizontalExtent = e.ItemWidth;
            }
            if (e.ItemWidth  > listbox.HorizontalExtent)
            {
                listbox.HorizontalExtent = e.ItemWidth;
            }

        }

        private void listBox_FarMountain_DragLeave(object sender, System.EventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            // Marks the target as lost. The invalidate makes DrawItem clear m_nCurrIndex and erase
            // the marker.
            m_bIsOutOfRegion = true;
            if (m_nCurrIndex >= 0)
            {
                listbox.Invalidate(listbox.GetItemRectangle(m_nCurrIndex));
            }
        }

        private void listBox_FarMountain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListBox listbox = (ListBox)sender;
            if (listbox.Items.Count == 0)
                return;
            // The guard is set around the fill so that the handlers fired by the changed control
            // values do not write those values back to the engine.
            if (listbox.SelectedIndex >= 0)
            {
                m_bIsChangingSelectedIndex = true;
                SetupParametersToPanelByIndex(listbox.SelectedIndex);
                m_bIsChangingSelectedIndex = false;
            }
        }

        /// <summary>
        /// Appends a layer with constructor defaults, named "farmountain01" directly rather than
        /// from its path.
        /// </summary>
        private void button_AddFarMountain_Click(object sender, EventArgs e)
        {
            //点击Add按钮之前list没有远山 active不可变
            if (listBox_FarMountain.Items.Count == 0)
                EnablePanel();
            FAR_MOUNTAIN_PARAM parameters = new FAR_MOUNTAIN_PARAM("farmountain01");
            // The list and engine are appended before the listbox item, so when SetSelected fires
            // SelectedIndexChanged the list entry at that index already exists.
            m_FarMountainList.Add(parameters);
            AddFarMountainByParams(parameters);
            listBox_FarMountain.Items.Add(parameters.strName);
            listBox_FarMountain.SetSelected(listBox_FarMountain.Items.Count - 1, true);
        }

        private void button_DeleteFarMountain_Click(object sender, EventArgs e)
        {
            // Removes the selected layer at the same index from all three sequences, then picks
            // what to select next.
            int index = listBox_FarMountain.SelectedIndex;
            if (index < 0)
                return;

            // The list and engine are updated before the listbox. Any SelectedIndexChanged raised
            // by the listbox change then reads a list that already matches it.
            m_FarMountainList.RemoveAt(index);
            m_environment.DeleteFarMountain((uint)index);
            listBox_FarMountain.Items.RemoveAt(index);
            // Deleting a middle item selects the one that moved into its place. Deleting the last
            // of three (index 2) leaves two items, so index 1 is selected. Deleting the only item
            // clears and disables the panel.
            if (index < listBox_FarMountain.Items.Count)
            {
                listBox_FarMountain.SetSelected(index, true);
            }
            else if(listBox_FarMountain.Items.Count == 0)
            {
                ClearPanel();
            }
            else
            {
                listBox_FarMountain.SetSelected(listBox_FarMountain.Items.Count - 1, true);
            }
            // MeasureItem only grows the extent, so it is reset after a deletion.
            listBox_FarMountain.HorizontalExtent = 0;
            listBox_FarMountain.Refresh();
        }

        /// <summary>
        /// Pattern shared by all value handlers: it does nothing without a selection or while the
        /// panel is being filled. Otherwise it copies the selected entry, changes one field, pushes
        /// it to the engine, and writes the copy back.
        /// </summary>
        private void numericUpDown_BlendTexRatio_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // Decimal to float conversion, so a control value of 0.1 is stored as the nearest
            // float.
            parameters.fBlendTextureRatio = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            // Without this write-back the list would keep the old struct value, and a later edit
            // of another field would send the stale value to the engine.
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_Radius_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            parameters.fRadius = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_Height_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            parameters.fHeight = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_YRotation_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The YRotation control maps to fZRotation.
            parameters.fZRotation = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }


        private void numericUpDown_TexU_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The TexU control maps to fTexCordUTiles.
            parameters.fTexCordUTiles = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_ZMin_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The ZMin control maps to fBotmZPos.
            parameters.fBotmZPos = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_Angle_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The Angle control maps to fCylinderAngleDegree.
            parameters.fCylinderAngleDegree = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_BlendHeight_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The BlendHeight control maps to fBotmBlendHeight.
            parameters.fBotmBlendHeight = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_SubColor_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The SubColor control maps to fFogBlendFactor, not to FogColor.
            parameters.fFogBlendFactor = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_TexColor_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;
            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // The TexColor control maps to fTexFactor.
            parameters.fTexFactor = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void numericUpDown_Speed_ValueChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex == true)
                return;

            NumericUpDown numericUpDown = (NumericUpDown)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // Speed may be negative down to the control's Minimum of -100.
            parameters.fSpeed = (float)numericUpDown.Value;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        private void checkBoxX_TexColor_CheckedChanged(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsChangingSelectedIndex == true)
                return;

            DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            // Stored as 1 or 0 to match the int field passed to the engine.
            parameters.bEnableTexColor = checkBoxX.Checked ? 1 : 0;

            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
        }

        /// <summary>
        /// Opens a modeless texture browser. Later events therefore use m_nBrowserLayerIndex,
        /// recorded here, instead of the selection at that time. The flag blocks a second browser
        /// until the closing handler resets it.
        /// </summary>
        private void button_TexturePath_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            m_nBrowserLayerIndex = listBox_FarMountain.SelectedIndex;
            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            string strTexturePath = parameters.strTexturePath;
            strTexturePath.Trim();

            // 获取纹理资源包
            KResourcePack pResourcePack = ResourceHelper.Instance.GetResourcePackbyShellPath(
                "Root\\官方资源\\纹理\\背景圈轴");
            // 获取当前资源
            KResourceInfo pResource = ResourceHelper.Instance.GetResource(strTexturePath);
            // A path the resource helper does not know is wrapped in a new KResourceInfo, so the
            // browser still has the current path to revert to.
            if (pResource == null)
            {
                pResource = new KResourceInfo();
                pResource.Path = strTexturePath;
            }
            ResourceExplorer.TextureBrowser browser = new ResourceExplorer.TextureBrowser();
            browser.Init(pResourcePack, EditorLayer.WorkingDir);
            // OldResourceInfo supplies the path restored on close when the result is not OK.
            browser.OldResourceInfo = pResource;
            browser.SelectResourceInfo = pResource;

            browser.AfterSelectChangeEvent += AfterSelectChangeEvent_TexturePath;
            browser.FormClosing += FormClosing_TexturePath;
            browser.Text = browser.Text + "--" + labelX_TexturePath.Text;
            browser.Show(this);
        }

        /// <summary>
        /// Live preview: it changes the engine layer only. The list entry keeps the old path until
        /// the closing handler commits or reverts. The range check covers layers deleted while the
        /// browser was open.
        /// </summary>
        private void AfterSelectChangeEvent_TexturePath(object sender, ResourceExplorer.ResourceSelectChangeEventArgs e)
        {
            if (e.NewValue == null || m_nBrowserLayerIndex < 0 || m_nBrowserLayerIndex >= m_FarMountainList.Count)
                return;

            KResourceInfo resource              = e.NewValue as KResourceInfo;
            FAR_MOUNTAIN_PARAM parameters       = m_FarMountainList[m_nBrowserLayerIndex];
            parameters.strTexturePath           = resource.Path;
            SetFarMountainByParams(parameters, (uint)m_nBrowserLayerIndex);
        }

        private void FormClosing_TexturePath(object sender, FormClosingEventArgs e)
        {
            ResourceExplorer.TextureBrowser browser = sender as ResourceExplorer.TextureBrowser;
            // With no path or no valid layer, it returns before resetting
            // m_bIsResourceBrowserBeingShowed, so the browser button stays blocked.
            if (browser.SelectResourceInfo.Path == null || m_nBrowserLayerIndex < 0 || m_nBrowserLayerIndex >= m_FarMountainList.Count)
                return;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[m_nBrowserLayerIndex];
            // OK keeps the browsed path. Any other result re-sends the original path, which undoes
            // the preview already applied to the engine.
            if (DialogResult.OK == browser.DialogResult)
            {
                parameters.strTexturePath = browser.SelectResourceInfo.Path;
            }
            else
            {
                parameters.strTexturePath = browser.OldResourceInfo.Path;
            }
            SetFarMountainByParams(parameters, (uint)m_nBrowserLayerIndex);
            m_FarMountainList[m_nBrowserLayerIndex] = parameters;
            // The displayed name derives from the main texture path, so the listbox item is
            // renamed. The text box is updated only if that layer is still selected.
            parameters.GetNameFromPath();
            listBox_FarMountain.Items[m_nBrowserLayerIndex] = parameters.strName;
            if (m_nBrowserLayerIndex == listBox_FarMountain.SelectedIndex)
                textBoxX_TexturePath.Text   = parameters.strTexturePath;
            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// Same flow as button_TexturePath_Click, but for the blend texture, with its own change
        /// and closing handlers.
        /// </summary>
        private void button_BlendTexturePath_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;
            m_bIsResourceBrowserBeingShowed = true;
            m_nBrowserLayerIndex = listBox_FarMountain.SelectedIndex;
            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            string strTexturePath = parameters.strBlendTexturePath;
            strTexturePath.Trim();

            // 获取纹理资源包
            KResourcePack pResourcePack = ResourceHelper.Instance.GetResourcePackbyShellPath(
                "Root\\官方资源\\纹理\\背景圈轴");
            // 获取当前资源
            KResourceInfo pResource = ResourceHelper.Instance.GetResource(strTexturePath);
            if (pResource == null)
            {
                pResource = new KResourceInfo();
                pResource.Path = strTexturePath;
            }
            ResourceExplorer.TextureBrowser browser = new ResourceExplorer.TextureBrowser();
            browser.Init(pResourcePack, EditorLayer.WorkingDir);
            browser.OldResourceInfo = pResource;
            browser.SelectResourceInfo = pResource;

            browser.AfterSelectChangeEvent += AfterSelectChangeEvent_BlendTexturePath;
            browser.FormClosing += FormClosing_BlendTexturePath;
            browser.Text = browser.Text + "--" + labelX_TexturePath.Text;
            browser.Show(this);
        }

        /// <summary>
        /// Preview only, as with the main texture. The list entry changes in the closing handler.
        /// </summary>
        private void AfterSelectChangeEvent_BlendTexturePath(object sender, ResourceExplorer.ResourceSelectChangeEventArgs e)
        {
            if (e.NewValue == null || m_nBrowserLayerIndex < 0 || m_nBrowserLayerIndex >= m_FarMountainList.Count)
                return;

            KResourceInfo resource          = e.NewValue as KResourceInfo;
            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[m_nBrowserLayerIndex];
            parameters.strBlendTexturePath  = resource.Path;
            SetFarMountainByParams(parameters, (uint)m_nBrowserLayerIndex);
        }

        /// <summary>
        /// Commits or reverts the blend texture path. Unlike the main texture, it leaves the
        /// listbox name alone, because names derive from strTexturePath.
        /// </summary>
        private void FormClosing_BlendTexturePath(object sender, FormClosingEventArgs e)
        {
            ResourceExplorer.TextureBrowser browser = sender as ResourceExplorer.TextureBrowser;
            if (browser.SelectResourceInfo.Path == null || m_nBrowserLayerIndex < 0 || m_nBrowserLayerIndex >= m_FarMountainList.Count)
                return;

            FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[m_nBrowserLayerIndex];
            if (DialogResult.OK == browser.DialogResult)
            {
                parameters.strBlendTexturePath = browser.SelectResourceInfo.Path;
                
            }
            else
            {
                parameters.strBlendTexturePath = browser.OldResourceInfo.Path;
            }
            SetFarMountainByParams(parameters, (uint)m_nBrowserLayerIndex);
            m_FarMountainList[m_nBrowserLayerIndex] = parameters;
            if (m_nBrowserLayerIndex == listBox_FarMountain.SelectedIndex)
                textBoxX_BlendTexturePath.Text  = parameters.strBlendTexturePath;
            m_bIsResourceBrowserBeingShowed = false;
        }

        /// <summary>
        /// An empty blend path is what this form stores for "no blend texture". The list and engine
        /// both receive the same local copy.
        /// </summary>
        private void button_BlendTexturePathClear_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            parameters.strBlendTexturePath  = "";
            textBoxX_BlendTexturePath.Text  = "";
            m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
            SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
        }

        /// <summary>
        /// Opens a modeless colour picker seeded from button_Color.BackColor, which
        /// SetupParametersToPanelByIndex set from the layer's Color. updateValue runs after both
        /// colours are assigned. The picker is tied to the layer index recorded here.
        /// </summary>
        private void button_Color_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;
            m_nColorPickerLayerIndex = listBox_FarMountain.SelectedIndex;
            EditorControl.ColorPickerDialog cd = new EditorControl.ColorPickerDialog();
            cd.Text = cd.Text + "--" + labelX_Color.Text;
            cd.colorOld = button_Color.BackColor;
            cd.colorNew = button_Color.BackColor;
            cd.updateValue();
            cd.AfterColorChangeEvent += AfterChangeEvnet_Color;
            cd.FormClosing += FormClosing_Color;
            cd.Show(this);
        }

        /// <summary>
        /// Live preview of the picked colour on the engine. The list entry keeps the old colour
        /// until the dialog closes.
        /// </summary>
        private void AfterChangeEvnet_Color(object sender, EditorControl.ColorChangeEventArgs e)
        {
            if (m_nColorPickerLayerIndex < 0 || m_nColorPickerLayerIndex >= m_FarMountainList.Count)
                return;

            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[m_nColorPickerLayerIndex];
            int nColor                      = e.NewColor.ToArgb();
            parameters.Color                = nColor;
            SetFarMountainByParams(parameters, (uint)m_nColorPickerLayerIndex);
        }

        /// <summary>
        /// Commits or reverts the colour in both the list and the engine. The button colour is
        /// updated only if that layer is still selected. Exceptions raised here are caught and
        /// discarded.
        /// </summary>
        private void FormClosing_Color(object sender, FormClosingEventArgs e)
        {
            try
            {
                EditorControl.ColorPickerDialog colorDialog = sender as EditorControl.ColorPickerDialog;
                if (m_nColorPickerLayerIndex < 0 || m_nColorPickerLayerIndex >= m_FarMountainList.Count)
                    return;

                FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[m_nColorPickerLayerIndex];
                // OK keeps the new colour, and cancel reverts the engine to the old one.
                Color color;
                if (colorDialog.DialogResult == DialogResult.OK)
                {
                    color = colorDialog.colorNew;
                }
                else
                {
                    color = colorDialog.colorOld;
                }
                parameters.Color = color.ToArgb();
                m_FarMountainList[m_nColorPickerLayerIndex] = parameters;
                SetFarMountainByParams(parameters, (uint)m_nColorPickerLayerIndex);
                if (m_nColorPickerLayerIndex == listBox_FarMountain.SelectedIndex)
                    button_Color.BackColor = color;
                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Same flow as button_Color_Click, but edits FogColor, shown on button_SubColor, and uses
        /// its own handlers. Because it shares the picker flag, only one of the two pickers can be
        /// open.
        /// </summary>
        private void button_SubColor_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsColorPickerDialogBeingShowed)
                return;
            m_bIsColorPickerDialogBeingShowed = true;
            m_nColorPickerLayerIndex = listBox_FarMountain.SelectedIndex;
            EditorControl.ColorPickerDialog cd = new EditorControl.ColorPickerDialog();
            cd.Text         = cd.Text + "--" + labelX_SubColor.Text;
            cd.colorOld     = button_SubColor.BackColor;
            cd.colorNew     = button_SubColor.BackColor;
            cd.updateValue();
            cd.AfterColorChangeEvent += AfterChangeEvnet_SubColor;
            cd.FormClosing += FormClosing_SubColor;
            cd.Show(this);
        }

        /// <summary>
        /// Previews FogColor on the engine only.
        /// </summary>
        private void AfterChangeEvnet_SubColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            if (m_nColorPickerLayerIndex < 0 || m_nColorPickerLayerIndex >= m_FarMountainList.Count)
                return;
            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[m_nColorPickerLayerIndex];
            int nColor                      = e.NewColor.ToArgb();
            parameters.FogColor             = nColor;
            SetFarMountainByParams(parameters, (uint)m_nColorPickerLayerIndex);
        }

        private void FormClosing_SubColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                EditorControl.ColorPickerDialog colorDialog = sender as EditorControl.ColorPickerDialog;
                if (m_nColorPickerLayerIndex < 0 || m_nColorPickerLayerIndex >= m_FarMountainList.Count)
                    return;
                FAR_MOUNTAIN_PARAM parameters = m_FarMountainList[m_nColorPickerLayerIndex];
                // OK keeps colorNew. Any other result restores colorOld, undoing the preview.
                Color color = colorDialog.DialogResult == DialogResult.OK ? colorDialog.colorNew : colorDialog.colorOld;
                parameters.FogColor     = color.ToArgb();
                m_FarMountainList[m_nColorPickerLayerIndex]    = parameters;
                SetFarMountainByParams(parameters, (uint)m_nColorPickerLayerIndex);
                if (m_nColorPickerLayerIndex == listBox_FarMountain.SelectedIndex)
                    button_SubColor.BackColor = color;
                m_bIsColorPickerDialogBeingShowed = false;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Picks the main texture with a modal file dialog. It is refused while a texture browser
        /// is open, because that browser's closing handler would later write its own path over this
        /// one.
        /// </summary>
        private void button_TexturePathLocal_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;
            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            OpenFileDialog openFileDialog   = new OpenFileDialog();
            openFileDialog.Title            = "打开-远山贴图";
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strFarMountainTexPath;
            openFileDialog.Filter           = "TGA|*.tga|DDS|*.dds|All files|*.*";
            openFileDialog.FilterIndex      = 1;
            openFileDialog.RestoreDirectory = true;
            // A file outside EditorLayer.WorkingDir, compared case-insensitively, is ignored just
            // like a cancelled dialog.
            if (openFileDialog.ShowDialog() == DialogResult.OK &&
                openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // Stores the path relative to the working directory by cutting off its prefix.
                // Only files under EditorLayer.WorkingDir reach this point. Example:
                // WorkingDir "D:\\w" and file "D:\\w\\data\\a.tga" give "\\data\\a.tga".
                parameters.strTexturePath   = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
                SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
                // Renames the listbox item from the new path, in the same way as the texture
                // browser's closing handler.
                parameters.GetNameFromPath();
                listBox_FarMountain.Items[listBox_FarMountain.SelectedIndex] = parameters.strName;
                textBoxX_TexturePath.Text   = parameters.strTexturePath;
            }
            // The dialog is disposed on every path, whether a file was taken or not.
            openFileDialog.Dispose();
        }

        /// <summary>
        /// Same as the local main-texture picker, but it sets strBlendTexturePath and leaves the
        /// listbox name unchanged.
        /// </summary>
        private void button_BlendTexturePathLocal_Click(object sender, EventArgs e)
        {
            if (listBox_FarMountain.SelectedIndex < 0)
                return;

            if (m_bIsResourceBrowserBeingShowed)
                return;
            FAR_MOUNTAIN_PARAM parameters   = m_FarMountainList[listBox_FarMountain.SelectedIndex];
            OpenFileDialog openFileDialog   = new OpenFileDialog();
            openFileDialog.Title            = "打开-远山贴图(混合)";
            openFileDialog.InitialDirectory = EditorLayer.WorkingDir + m_strFarMountainTexPath;
            openFileDialog.Filter           = "TGA|*.tga|DDS|*.dds|All files|*.*";
            openFileDialog.FilterIndex      = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK &&
                openFileDialog.FileName.StartsWith(EditorLayer.WorkingDir, StringComparison.OrdinalIgnoreCase))
            {
                // Cuts the WorkingDir prefix the same way as for the main texture, so the stored
                // path begins right after the working directory.
                parameters.strBlendTexturePath          = openFileDialog.FileName.Substring(EditorLayer.WorkingDir.Length, openFileDialog.FileName.Length - EditorLayer.WorkingDir.Length);
                m_FarMountainList[listBox_FarMountain.SelectedIndex] = parameters;
                SetFarMountainByParams(parameters, (uint)listBox_FarMountain.SelectedIndex);
                textBoxX_BlendTexturePath.Text          = parameters.strBlendTexturePath;
            }
            openFileDialog.Dispose();
        }



        #endregion

    }
}
