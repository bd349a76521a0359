/*
 * Handles the animation control's toolbar and context-menu actions. One group of handlers imports
 * day/night parameter files that sit beside a chosen .rcdb file, and another saves the current
 * frame into the scene's environment.json. Named tags each get three menu entries (assign, display
 * toggle, remove), which m_dicTagItems keeps together so that they can be removed as a unit. The
 * checked display entries decide which sequence groups the timeline panel shows. The remaining
 * handlers freeze, hide or show selected elements through PlotDataManager and keep the sequence
 * group toggle buttons in step; they also switch auto-dock, add a face-orbit camera script and add
 * material subset visibility actions.
 */
namespace MovieEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using AnimationTimeShaftControlLib.Elements;
    using DevComponents.DotNetBar;
    using MovieEditor.DataLayer;

    public partial class AnimationControl : UserControl, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Asks the user for an .rcdb file and then loads the parameter files found in the same
        /// folder.
        /// </summary>
        private void buttonItemDayNightParamImport_Click(object sender, EventArgs e)
        {
            string rcdbFileName = string.Empty;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "file (*.rcdb)|*.rcdb";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                rcdbFileName = ofd.FileName;
            }

            string rcdbPath = rcdbFileName;

            // The JSON parameter files must sit in the same directory as the .rcdb, and their
            // paths are built with a backslash separator.
            string dir = Path.GetDirectoryName(rcdbPath);

            string envParmsPath = dir + "\\environment.json";
            string playerEnvParmsPath = dir + "\\playerEnvironment.json";
            string focusFaceSpotLightParmsPath = dir + "\\focus_face_env_params.json";
            // The .rcdb, environment.json and playerEnvironment.json files are required, and if
            // any is missing nothing is loaded. The focus-face spotlight file is optional.
            if (!File.Exists(rcdbPath) || !File.Exists(envParmsPath) || !File.Exists(playerEnvParmsPath))
            {
                MessageBox.Show(rcdbPath + "\n" + envParmsPath + "\n" + playerEnvParmsPath + "\none of them doesn't exist", "Warning");
                return;
            }

            GARLATIXAttributeOperator.Instance.LoadRcdbFile(rcdbPath);
            EditorLayer.MainFrm.sceneform.LoadEnvironmentParam(envParmsPath);
            EditorLayer.MainFrm.sceneform.LoadActorEnvironmentParam(playerEnvParmsPath);
            // When the optional spotlight file is absent, its path is blanked so the outline
            // records an empty string rather than a path to a file that does not exist.
            if (File.Exists(focusFaceSpotLightParmsPath))
                EditorLayer.MainFrm.sceneform.LoadActorSpotLightEnvironmentParam(focusFaceSpotLightParmsPath);
            else
                focusFaceSpotLightParmsPath = "";

            // auto update day night param path in outline
            if (EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline)
                SaveAllFilePathToOutline(rcdbPath, envParmsPath, playerEnvParmsPath, focusFaceSpotLightParmsPath);
        }

        /// <summary>
        /// Writes the current frame into the environment.json that sits in the same folder as the
        /// open scene file.
        /// </summary>
        private void buttonItemFrameRecord_Click(object sender, EventArgs e)
        {
            try
            {
                string scenePath = EditorLayer.MainFrm.sceneList.FilePath;
                // Separators are normalised first so that LastIndexOf finds the folder split on
                // either kind of slash. For example, "scenes/a/b.scene" becomes "scenes\a". A path
                // with no slash makes Substring throw, and the catch below shows that as a message
                // box.
                scenePath = scenePath.Replace('/', '\\');
                scenePath = scenePath.Substring(0, scenePath.LastIndexOf('\\'));

                string environmentPath = string.Empty;
                // Relative scene paths are resolved against EditorLayer.WorkingDir, so "scenes\a"
                // becomes WorkingDir\scenes\a\environment.json.
                if (!Path.IsPathRooted(scenePath))
                {
                    environmentPath = EditorLayer.WorkingDir + "\\" + scenePath + "\\environment.json";
                }
                else
                {
                    environmentPath = scenePath + "\\environment.json";
                }

                EditorLayer.MainFrm.sceneform.SaveCurrentFrameIntoEvnironment(environmentPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public bool HasTag(string strTagName)
        {
            return m_dicTagItems.ContainsKey(strTagName);
        }

        /// <summary>
        /// Creates the three menu entries for a tag and registers them under its name. A name that
        /// is already registered only raises a toast, so the menus never hold duplicate entries.
        /// </summary>
        public void AddTag(string strTagName)
        {
            if (this.m_dicTagItems.ContainsKey(strTagName))
            {
                ToastNotification.Show(this.sequenceManageControl1, "Tag已存在!");
                return;
            }

            // Each entry's Tag holds the tag name, which lets the shared click handlers tell which
            // tag was chosen.
            ToolStripItem itemAssigntag = this.ToolStripMenuItem_AssignTag.DropDownItems.Add("分配标签：" + strTagName);
            itemAssigntag.ToolTipText = "为选中演员分配tag，一个演员只能有一个tag";
            itemAssigntag.Tag = strTagName;
            itemAssigntag.Click += this.Item_Click_AssignTag;

            ToolStripMenuItem itemDisplay = new ToolStripMenuItem(strTagName);
            this.ToolStripMenuItem_TagDisplay.DropDownItems.Add(itemDisplay);
            itemDisplay.Tag = strTagName;
            itemDisplay.Click += this.ItemDisplay_Click_SetSequenceGroupVisibleByTag;
            itemDisplay.CheckedChanged += this.ItemDisplay_CheckedChanged;

            ToolStripItem itemRemove = this.ToolStripMenuItem_RemoveTag.DropDownItems.Add(strTagName);
            itemRemove.Tag = strTagName;
            itemRemove.Click += this.ItemRemove_Click;

            // Keeping the three entries together lets RemoveTag take each one out of its own
            // drop-down.
            TagItems iitems = new TagItems();
            iitems.itemAssignTag = itemAssigntag;
            iitems.itemDisplay = itemDisplay;
            iitems.itemRemove = itemRemove;
            this.m_dicTagItems.Add(strTagName, iitems);
        }

        /// <summary>
        /// Rebuilds the complete list of checked tag names on every change and passes it to the
        /// timeline panel, so visibility always matches the current check states.
        /// </summary>
        private void ItemDisplay_CheckedChanged(object sender, EventArgs e)
        {
            List<string> list_CheckedName = new List<string>();
            foreach (ToolStripMenuItem tsm in this.ToolStripMenuItem_TagDisplay.DropDownItems)
            {
                if (tsm.Checked)
                {
                    list_CheckedName.Add(tsm.Tag as string);
                }
            }
            this.m_AnimationTimePanel.SetSequenceGroupVisibleByTagList(list_CheckedName);
        }

        /// <summary>
        /// A name that is not registered is ignored. For a registered name, the tag is also cleared
        /// from the timeline's sequence groups before its entry is dropped.
        /// </summary>
        public void RemoveTag(string strTagName)
        {
            if (this.m_dicTagItems.ContainsKey(strTagName))
            {
                TagItems iitems = this.m_dicTagItems[strTagName];
                this.ToolStripMenuItem_AssignTag.DropDownItems.Remove(iitems.itemAssignTag);
                this.ToolStripMenuItem_TagDisplay.DropDownItems.Remove(iitems.itemDisplay);
                this.ToolStripMenuItem_RemoveTag.DropDownItems.Remove(iitems.itemRemove);

                this.m_AnimationTimePanel.ClearTag(strTagName);

                this.m_dicTagItems.Remove(strTagName);
            }
        }

        private void ItemRemove_Click(object sender, EventArgs e)
        {
            ToolStripItem tsmi = sender as ToolStripItem;
            if (tsmi != null)
            {
                string strTagName = tsmi.Tag as string;
                this.RemoveTag(strTagName);
            }
        }

        /// <summary>
        /// Places the name dialog so that its bottom edge sits at the cursor.
        /// </summary>
        private void toolStripMenuItem_AddTag_Click(object sender, EventArgs e)
        {
            using (MovieEditor.CreateTag dlg = new MovieEditor.CreateTag())
            {
                dlg.StartPosition = FormStartPosition.Manual;
                Point p = Cursor.Position;
                p.Y -= dlg.Height;
                dlg.Location = p;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The entered name is passed on unchanged, and AddTag rejects names that
                    // already exist.
                    this.AddTag(dlg.InputString);
                }
            }
        }

        /// <summary>
        /// Flips Checked by hand. This raises ItemDisplay_CheckedChanged, which recomputes the
        /// visible sequence groups.
        /// </summary>
        private void ItemDisplay_Click_SetSequenceGroupVisibleByTag(object sender, EventArgs e)
        {
            var clickItem = sender as ToolStripMenuItem;
            if (clickItem != null)
            {
                clickItem.Checked = !clickItem.Checked;
            }
        }

        private void Item_Click_AssignTag(object sender, EventArgs e)
        {
            var item = sender as ToolStripItem;
            if (item != null)
            {
                string tagName = item.Tag as string;
                this.m_AnimationTimePanel.AssignTagToSelectedSequenceGroup(tagName);
            }
        }

        private void ToolStripMenuItem_ClearTag_Click(object sender, EventArgs e)
        {
            this.m_AnimationTimePanel.ClearTagInSelectedSequenceGroup();
        }

        /// <summary>
        /// Registers a default tag whenever the control loads.
        /// </summary>
        private void AnimationControl_Load(object sender, EventArgs e)
        {
            this.AddTag("主角");
        }

        /// <summary>
        /// Makes the selected elements unselectable and sets the freeze toggle button of each
        /// selected sequence group to match.
        /// </summary>
        private void ToolStripMenuItem_Freeze_Click(object sender, EventArgs e)
        {
            foreach (KElement element in this.m_AnimationTimePanel.GetUISelectedElements())
            {
                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Selectable, false, false, true);
            }

            foreach (var s in this.m_AnimationTimePanel.GetSelectedSequenceGroupElement())
            {
                this.sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(s.ID, this.strFreeze, false);
            }
        }

        /// <summary>
        /// Reverses Freeze: the selected elements become selectable again and their freeze toggle
        /// buttons are set back.
        /// </summary>
        private void ToolStripMenuItem_Melt_Click(object sender, EventArgs e)
        {
            foreach (KElement element in this.m_AnimationTimePanel.GetUISelectedElements())
            {
                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Selectable, true, false, true);
            }

            foreach (var s in this.m_AnimationTimePanel.GetSelectedSequenceGroupElement())
            {
                this.sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(s.ID, this.strFreeze, true);
            }
        }

        /// <summary>
        /// Marks the selected elements invisible and updates the visibility toggle button of each
        /// selected sequence group.
        /// </summary>
        private void ToolStripMenuItem_Hide_Click(object sender, EventArgs e)
        {
            foreach (KElement element in this.m_AnimationTimePanel.GetUISelectedElements())
            {
                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, false, false, true);
            }

            foreach (var s in this.m_AnimationTimePanel.GetSelectedSequenceGroupElement())
            {

                this.sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(s.ID, this.strVisible, false);
            }
        }

        /// <summary>
        /// Reverses Hide: the selected elements become visible again and their visibility toggle
        /// buttons are updated.
        /// </summary>
        private void ToolStripMenuItem_Show_Click(object sender, EventArgs e)
        {
            foreach (KElement element in this.m_AnimationTimePanel.GetUISelectedElements())
            {
                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, true, false, true);
            }

            foreach (var s in this.m_AnimationTimePanel.GetSelectedSequenceGroupElement())
            {
                this.sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(s.ID, this.strVisible, true);
            }
        }

        private void buttonItem_autoDock_Click(object sender, EventArgs e)
        {
            // An offset of 0 counts as auto-dock off. A click therefore switches between 0 and 20
            // and checks the button for the new state. For example, with an offset of 0,
            // isCurChecked is true, the offset becomes 20 and the button is checked.
            bool isCurChecked = this.m_AnimationTimePanel.AnimationTimeShaft.AutoDockNodeOffset == 0;
            double val = isCurChecked ? (double)(20) : (double)(0);
            this.m_AnimationTimePanel.AnimationTimeShaft.AutoDockNodeOffset = val;
            this.buttonItem_autoDock.Checked = isCurChecked;
        }

        private void buttonItem_FacialAround_Click(object sender, EventArgs e)
        {
            KObjSelectPanel FrmSelect = new KObjSelectPanel(0xFFFFFFFF);
            // Only actors can be selected as the orbit target.
            FrmSelect.EnableSelected(EnumObjectType.MOT_ACTOR, true);
            FrmSelect.InitList(null);
            FrmSelect.Text = "脸部环绕-目标选择";

            if (FrmSelect.ShowDialog() == DialogResult.OK)
            {
                string strPath = EditorLayer.m_StartupPath + "\\Scripts\\action\\Camera\\MovieActionCameraRotateAroundFace.lua";
                KScript pScript = new KScript();
                pScript.AttchLuaFile(strPath);
                // The chosen element ID is stored in the script's "LookAt Obj" parameter as a
                // Double.
                pScript["LookAt Obj"] = (Double)FrmSelect.SelectElementID;
                this.AddScriptAction(pScript);
            }
        }

        /// <summary>
        /// Both curve editors are optional and are skipped when null. Each one receives the inverse
        /// of the checkbox's Checked value as read in this click handler.
        /// </summary>
        private void checkBoxItem_EnableLineControl_Click(object sender, EventArgs e)
        {
            if (m_FrameKeyControl != null)
                m_FrameKeyControl.CurveDataEdit.EnableLineControler = !checkBoxItem_EnableLineControl.Checked;
            if (null != m_BoneAniForm)
                m_BoneAniForm.CurveDataEdit.EnableLineControler = !checkBoxItem_EnableLineControl.Checked;
        }

        /// <summary>
        /// Standard dispose pattern: the components container is released only on an explicit
        /// dispose, and the base control is always disposed.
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
        /// Opens a material picker for each selected sequence group and adds a subset-visibility
        /// action to that group.
        /// </summary>
        private void buttonItem_SubsetVisible_Click(object sender, EventArgs e)
        {
            foreach (SequenceGroupElement seqGroupEle in this.m_AnimationTimePanel.AnimationTimeShaft.GetSelectedSequenceGroupElementGroup())
            {
                // A null group, a cancelled dialog or a null material list returns from the whole
                // method, so any remaining groups are skipped.
                if (seqGroupEle == null)
                    return;
                ElementTag tag = ((ElementTag)seqGroupEle.Data);
                KElement selectEle = PlotDataManager.Instance.GetElement(tag.elementID);

                using (MaterialListForm matError = new MaterialListForm(null))
                {
                    matError.MultiSelect = true;
                    matError.SetControlsVisiable(true);
                    matError.InitData(selectEle);
                    if (matError.ShowDialog(EditorLayer.MainFrm) != DialogResult.OK)
                    {
                        return;
                    }

                    List<KMaterial> _selectMats = null;
                    _selectMats = matError.Materials;

                    if (_selectMats == null) return;
                    var values = new List<KValue>();
                    var ids = new SerializableList<int>();
                    // The ID list is flat and holds pairs of part and material IDs. For example,
                    // two materials give [part1, mat1, part2, mat2].
                    foreach (var mat in _selectMats)
                    {
                        ids.Add((int)mat.PartID);
                        ids.Add((int)mat.ID);
                    }
                    var valueMaterialChoose = new KValue(EnumPropertyType.EPT_Action_Material_VisibleMtlID, ids);
                    values.Add(valueMaterialChoose);
                    // The action joins the timeline panel's current action group.
                    var actionGroupId = this.m_AnimationTimePanel.ActionGroupGuid;
                    this._AddActionToElement(seqGroupEle, EnumActionType.EAT_MatSubsetVisible, values, null, actionGroupId);
                }
            }
        }
    }
}
