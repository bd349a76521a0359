/*
 * Implements the scene window's toolbar, keyboard, drag-and-drop and per-frame handlers as part of
 * the partial SceneForm class. Most handlers read the current selection from
 * m_listSelectedElements and look up elements through PlotDataManager.Instance. They then change
 * objects through that manager, through CommandHelper or through the engine layer, and edits that
 * touch several objects are wrapped in KHistoryManager BeginGroup/EndGroup pairs. Gizmo settings
 * go to the operator returned by m_Scene.GetGizmoAxisOperator and are skipped when it returns
 * null. Drag-and-drop is split in two: SceneForm_DragEnter decodes the payload into fields, and
 * SceneForm_DragDrop consumes and clears them. FrameMove is the per-frame entry that refreshes the
 * view control and the loading toast.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using MessageBox = System.Windows.Forms.MessageBox;

using MovieEngineCLR;

using MovieEditor.DataLayer;
using MovieEditor.Controller;
using MovieEditor.Command;
using MovieEditor.History;
namespace MovieEditor
{
    public partial class SceneForm : Form, IView
    {
        private void buttonItemM1_Click(object sender, EventArgs e)
        {
            // Body changes apply only when exactly one element is selected; with zero or several
            // selected, the click does nothing.
            if (m_listSelectedElements.Count != 1) return;
            ChangePlayerBody(m_listSelectedElements[0], (int)NPCTYPE.NPC_M1);
        }

        private void buttonItemF1_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count != 1) return;
            ChangePlayerBody(m_listSelectedElements[0], (int)NPCTYPE.NPC_F1);
        }

        private void textBoxItem1_InputTextChanged(object sender)
        {
            // float.Parse uses the current culture, and any text it rejects (empty, "abc") is
            // swallowed, so the play speed keeps its previous value until the box holds a parsable
            // number.
            try
            {
                PlayController.SetPlaySpeed(float.Parse(textBoxItem_PlaySpeed.TextBox.Text));
            }
            catch
            {

            }
        }

        private void button_SolutionRate_Click(object sender, EventArgs e)
        {
            // Only one rate panel is open at a time; a new one is created only when none exists
            // yet or the previous one was closed and disposed.
            if(m_SolutionRatePanel == null || m_SolutionRatePanel.IsDisposed)
            {
                m_SolutionRatePanel = new KSolutionRatePanel(this);
                m_SolutionRatePanel.Show(this);
            }
        }

        private void SceneForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Holding Ctrl turns on free rotation on the gizmo; SceneForm_KeyUp turns it off
                // again, so the mode lasts only while the key is down.
                case Keys.ControlKey:
                    KGGizmoAxisOperator_CLR rotator = m_Scene.GetGizmoAxisOperator();
                    if (rotator != null)
                    {
                        rotator.EnableFreeRotation(1);
                    }
                    break;
                // Shift works the same way as Ctrl: child position fix is on while Shift is held
                // and is switched off in SceneForm_KeyUp.
                case Keys.ShiftKey:
                    EngineLayer.atlEditor.EnableChildPositionFix(true);
                    break;
                case Keys.Escape:
                    {
                        //退出全屏编辑
                        PlotEventArg eventArg = new PlotEventArg(ViewEventId.ExitFullScreen, null);
                        // The exit request is broadcast to every registered view with a null
                        // sender, so each view decides for itself whether it is in full-screen
                        // mode.
                        PlotDataManager.Instance.UpdateAllView(null, eventArg);
                    }
                    break;
            }
        }
        private void SceneForm_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.ShiftKey:
                    EngineLayer.atlEditor.EnableChildPositionFix(false);
                    break;
                case Keys.ControlKey:
                    KGGizmoAxisOperator_CLR rotator = m_Scene.GetGizmoAxisOperator();
                    if (rotator != null)
                    {
                        rotator.EnableFreeRotation(0);
                    }
                    break;
            }
        }

        private void SceneForm_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus on mouse enter lets the KeyDown/KeyUp handlers above receive Ctrl and
            // Shift without the user clicking the form first.
            this.Focus();
        }

        private void groupPanel1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void buttonItemGroup_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem_PackObject_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
                return;

            // The loop and the pack call work on a snapshot copy, so changes to
            // m_listSelectedElements while packing do not alter what is iterated or packed.
            List<uint> listSelectedElements = new List<uint>(m_listSelectedElements);

            foreach (uint uiID in listSelectedElements)
            {
                KElement ele = PlotDataManager.Instance.GetElement(uiID);
                // uint.MaxValue is treated as "no parent"; if any selected element already has a
                // parent, a message names it and nothing is packed.
                if (ele.ParentID != uint.MaxValue)
                {
                    MessageBox.Show(ele.MovieObject.Text + "已经被打包过了", "打组操作终止");
                    return;
                }
            }

            // Packing is recorded as one history group, and EndGroup runs after the catch so the
            // group is closed even when PackObject throws.
            KHistoryManager.Instance.BeginGroup("打包组");
            try
            {
                PlotDataManager.Instance.PackObject(listSelectedElements, true, this, true, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_PackObject_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void buttonItem_UnPackObject_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
                return;

            // An empty selection returns before a history group is opened, so no empty group is
            // recorded.
            if (m_listSelectedElements.Count <= 0)
                return;
            List<uint> listSelectedElements = new List<uint>(m_listSelectedElements);
            KHistoryManager.Instance.BeginGroup("解包组");
            try
            {
                foreach (uint uiID in listSelectedElements)
                {
                    KElement ele = PlotDataManager.Instance.GetElement(uiID);
                    KElement parent = PlotDataManager.Instance.GetElement(ele.ParentID);
                    // A child element is detached from its parent; an element with no parent is
                    // handled only if it is a group object itself.
                    if (parent != null)
                    {
                        PlotDataManager.Instance._UnPackObject(this, parent, ele, true, true);
                    }
                    else
                    {
                        //如果是打过组的的节点，则把它转换为普通节点
                        if (ele.MovieObject.Type == EnumObjectType.MOT_GROUP)
                        {
                            // The group element is removed only after UnPackGroup reports success,
                            // so a failed unpack leaves the group in place.
                            if (PlotDataManager.Instance.UnPackGroup(this, ele.ID, true, true))
                                PlotDataManager.Instance.RemoveElement(ele.ID, true, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_UnPackObject_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void SetLayout2Properties()
        {
            // Copies the current window and view-control layout into the application settings
            // object; nothing is written to disk until Settings.Save is called.
            Properties.Settings.Default.SceneFormWinState = WindowState;
            Properties.Settings.Default.SceneFormWidth = this.Width;
            Properties.Settings.Default.SceneFormHeight = this.Height;
            Properties.Settings.Default.SceneFormLoc = DesktopLocation;

            Properties.Settings.Default.ViewFormDockStyle = m_viewControlForm.Dock;
            Properties.Settings.Default.ViewFormHeight = m_viewControlForm.ResolutionHeight;
            Properties.Settings.Default.ViewFormWidth = m_viewControlForm.ResolutionWidth;
            Properties.Settings.Default.ViewFormRatio = m_viewControlForm.Ratio;
            Properties.Settings.Default.SceneFormMDIMode = m_bMdiMode;
        }
        public void SaveLayoutSetting()
        {
            SetLayout2Properties();
            try
            {
                // If the settings file cannot be read or written, Save throws
                // ConfigurationErrorsException; the handler deletes the named file, copies the
                // layout in again and saves once more. The second Save is outside the try, so a
                // repeated failure propagates to the caller.
                Properties.Settings.Default.Save();
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                string filename = ex.Filename;
                if(!string.IsNullOrEmpty(filename) && File.Exists(filename))
                {
                    File.Delete(filename);
                    SetLayout2Properties();
                    Properties.Settings.Default.Save();
                }
            }
        }

        public void ResetLayout()
        {
            // Restores the default layout: the view control is reset to 1165 by 540 and docked to
            // fill, the form goes back to MDI mode at the origin and is maximized, and the result
            // is saved to settings.
            m_viewControlForm.Width = 1165;
            m_viewControlForm.Height = 540;
            m_viewControlForm.Dock = System.Windows.Forms.DockStyle.Fill;

            ChangeMdiState(true);
            Location = new System.Drawing.Point(0, 0);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Width = 1165;
            Height = 540;

            SaveLayoutSetting();
        }

        public void ResetSceneFormLayout()
        {
            // Same window reset as ResetLayout, but the view control is left untouched and nothing
            // is saved.
            ChangeMdiState(true);
            Location = new System.Drawing.Point(0, 0);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Width = 1165;
            Height = 540;
        }

        private void buttonItemCopyPaste_Click(object sender, EventArgs e)
        {
            // Both branches create and show a new copy-paste form; one handles a form never
            // created and the other handles a previously closed one, so at most one is open at a
            // time.
            if (m_CopyPasteForm == null)
            {
                m_CopyPasteForm = new CopyPasteForm();
                m_CopyPasteForm.Show(this);
            }
            else if (m_CopyPasteForm.IsDisposed)
            {
                m_CopyPasteForm = new CopyPasteForm();
                m_CopyPasteForm.Show(this);
            }
        }

        private void BTN_ShowHideFPSDebugInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The editor property is read as a boolean and flipped, and the button text shows
                // the action the next click will perform. An invalid cast or engine error puts the
                // exception message on the button instead of showing a dialog.
                if ((bool)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO)))
                {
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, false);

                    BTN_ShowHideFPSDebugInfo.Tooltip = "显示调试信息";
                    BTN_ShowHideFPSDebugInfo.Text = "显示调试信息";
                }
                else
                {
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, true);
                    BTN_ShowHideFPSDebugInfo.Tooltip = "隐藏调试信息";
                    BTN_ShowHideFPSDebugInfo.Text = "隐藏调试信息";
                }
            }
            catch (Exception ex)
            {
                BTN_ShowHideFPSDebugInfo.Tooltip = "调试信息获取错误：" + ex.Message;
                BTN_ShowHideFPSDebugInfo.Text = "调试信息获取错误：" + ex.Message;
            }
        }

        private void btn_ItemRotateReset_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
                return;
            // Rotation reset for the whole selection is one undo step; null elements are skipped,
            // and EndGroup runs even if a change throws.
            KHistoryManager.Instance.BeginGroup("Item Rotate Reset");
            try
            {
                foreach(uint key in m_listSelectedElements)
                {
                    KElement ele = PlotDataManager.Instance.GetElement(key);
                    if(ele != null)
                    {
                        // The transform is cloned before the rotation is zeroed, so the object's
                        // stored value is not altered directly and the change goes through
                        // ChangeObjectValue. Translation and scale are kept.
                        KTRSValue trs = (KTRSValue) ( ele.MovieObject[EnumPropertyType.EPT_Object_Trans] as KTRSValue ).Clone();
                        trs.RotationX = 0;
                        trs.RotationY = 0;
                        trs.RotationZ = 0;
                        PlotDataManager.Instance.ChangeObjectValue(this, ele.MovieObject.ID, EnumPropertyType.EPT_Object_Trans, trs, true, true);
                        if (ele.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                        {
                            // For a camera, its current target position is also written into the
                            // initial-target property after the rotation reset.
                            Positon3D modelTarget = (Positon3D)ele.MovieObject[EnumPropertyType.EPT_Object_CameraTarget_Trans];
                            PlotDataManager.Instance.ChangeObjectValue(this, ele.MovieObject.ID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, modelTarget, true, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SceneForm::buttonItem_ItemRotateReset_Click " + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void buttonItemRenderOption_Click(object sender, EventArgs e)
        {
            if (m_SceneOptionPanel == null || m_SceneOptionPanel.IsDisposed)
            {
                m_SceneOptionPanel = new KSceneOptionPanel(m_Scene);
                m_SceneOptionPanel.Show(this);
            }
        }

        private void buttonItemChangeToM1_Click(object sender, EventArgs e)
        {
            ChangeAllPlayerBody((int)NPCTYPE.NPC_M1);
        }

        private void buttonItemChangeToM2_Click(object sender, EventArgs e)
        {
            ChangeAllPlayerBody((int)NPCTYPE.NPC_M2);
        }

        private void buttonItemChangeToF1_Click(object sender, EventArgs e)
        {
            ChangeAllPlayerBody((int)NPCTYPE.NPC_F1);
        }

        private void buttonItemChangeToF2_Click(object sender, EventArgs e)
        {
            ChangeAllPlayerBody((int)NPCTYPE.NPC_F2);
        }

        private void ChangeAllPlayerBody(int nBodyType)
        {
            // Sets the body type on every player object in the plot data, not just selected ones.
            // It writes through the object indexer rather than through ChangeObjectValue, which
            // the other edits in this class use.
            List<KObject> listPlayers = PlotDataManager.Instance.PlotData.GetObjectsByType(EnumObjectType.MOT_PLAYER);
            foreach (KObject item in listPlayers)
            {
                item[EnumPropertyType.EPT_MoviePlayer_BodyType] = nBodyType;
            }
        }

        private void buttonItem_filter_Click(object sender, EventArgs e)
        {
            if (m_FilterForm == null || m_FilterForm.IsDisposed)
            {
                m_FilterForm = new MovieEditor.RCToolPanel.FilterForm();
                m_FilterForm.Show(this);
            }
        }

        private void buttonItem_TranslateUnit_Click(object sender, EventArgs e)
        {
            // The toggle state is sent as 1 or 0 and switches on unit stepping for translation
            // only; rotation and scale have their own handlers below.
            bool bChecked = buttonItem_TranslateUnit.Checked;
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                gizmo.EnableUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_TRANSLATION, bChecked?1:0);
            }
        }

        private void textBoxItem_TranslateUnit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // uint.Parse throws on empty, negative or non-numeric text such as "-5" or "abc";
                // the exception is swallowed and the gizmo keeps its previous unit.
                uint unit = uint.Parse(this.textBoxItem_TranslateUnit.Text);
                KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
                if (gizmo != null)
                {
                    gizmo.SetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_TRANSLATION, unit);
                }
            }
            catch
            {

            }
        }

        private void buttonItem_RotateUnit_Click(object sender, EventArgs e)
        {
            bool bChecked = buttonItem_RotateUnit.Checked;
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                gizmo.EnableUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_ROTATION, bChecked ? 1 : 0);
            }
        }

        private void textBoxItem_RotateUnit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the translation unit: only text that parses as an unsigned integer
                // reaches the gizmo's rotation unit.
                uint unit = uint.Parse(this.textBoxItem_RotateUnit.Text);
                KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
                if (gizmo != null)
                {
                    gizmo.SetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_ROTATION, unit);
                }
            }
            catch
            {

            }
        }

        private void buttonItem_ScaleUnit_Click(object sender, EventArgs e)
        {
            bool bChecked = buttonItem_ScaleUnit.Checked;
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                gizmo.EnableUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_SCALE, bChecked ? 1 : 0);
            }
        }

        private void textBoxItem_ScaleUnit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the translation unit: only text that parses as an unsigned integer
                // reaches the gizmo's scale unit.
                uint unit = uint.Parse(this.textBoxItem_ScaleUnit.Text);
                KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
                if (gizmo != null)
                {
                    gizmo.SetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_SCALE, unit);
                }
            }
            catch
            {

            }
        }

        private void buttonItem_TranslateUnit_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            // When the dropdown opens, the text box is filled with the gizmo's current translation
            // unit, so it shows the value in force and not the last thing typed.
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                uint unit = gizmo.GetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_TRANSLATION);
                this.textBoxItem_TranslateUnit.Text = unit.ToString();
            }
        }

        private void buttonItem_RotateUnit_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                uint unit = gizmo.GetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_ROTATION);
                this.textBoxItem_RotateUnit.Text = unit.ToString();
            }
        }

        private void buttonItem_ScaleUnit_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                uint unit = gizmo.GetUnit(GIZMO_AXIS_TRANSFORM_MODE_CLR.GATMC_SCALE);
                this.textBoxItem_ScaleUnit.Text = unit.ToString();
            }
        }

        private void switchButtonItem_EnabelDebug_ValueChanged(object sender, EventArgs e)
        {
            // Passes the switch's new value straight to the editor's debug flag.
            bool bEnableDebug = switchButtonItem_EnabelDebug.Value;
            EngineLayer.atlEditor.EnableDebug(bEnableDebug);
        }

        private void buttonItem_SetMainPlayer_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null || m_listSelectedElements.Count <= 0)
                return;

            // Only the first selected element is used; its object ID is passed to the engine as an
            // int.
            uint eleID = m_listSelectedElements[0];
            uint objID = PlotDataManager.Instance.GetElement(eleID).MovieObject.ID;
            EngineLayer.atlEditor.SyncMainPlayerPosAttachObj((int)objID);
        }

        private void buttonItem_SetMainPlayerType_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null || m_listSelectedElements.Count <= 0)
                return;

            uint eleID = m_listSelectedElements[0];
            // The main player type comes from the file name of the first selected element's model
            // template; with no template path, nothing is changed.
            string strModelPath = (string)CommandHelper.GetObjectProperty(PlotDataManager.Instance.GetElement(eleID).MovieObject.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            if (string.IsNullOrEmpty(strModelPath))
                return;
            
            int nType = -1;
                 
            string strModelName = Path.GetFileNameWithoutExtension(strModelPath);
            // The checks run in order and a later match overwrites an earlier one, so the last
            // substring found wins. For "m1_f2" the value goes -1 → 1 (f2) → 2 (m1) and stays 2.
            // Contains is case-sensitive, so a name like "M1" matches nothing and -1 is sent.
            nType = strModelName.Contains("f1") ? 0 : nType;
            nType = strModelName.Contains("f2") ? 1 : nType;
            nType = strModelName.Contains("m1") ? 2 : nType;
            nType = strModelName.Contains("m2") ? 3 : nType;
            EngineLayer.atlEngine.SetMainPlayerType(nType);
        }

        private void checkBoxItem_DisplayMainPlayerPos_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            bool bDisplay = checkBoxItem_DisplayMainPlayerPos.Checked;
            EngineLayer.atlEditor.SetMainPlayerPosVisible( bDisplay ? 1 : 0);
        }

        private string GetDragStringBySign(IDataObject data, string strSign)
        {
            string retString = String.Empty;
            // Reads the drag format as a MemoryStream and decodes it with the system default code
            // page, then trims whitespace and trailing NUL characters so the text can be compared
            // with literal sign names.
            using (MemoryStream stream = (MemoryStream)data.GetData(strSign))
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.Default))
                {
                    retString = reader.ReadToEnd();
                    retString = retString.Trim();
                    retString = retString.TrimEnd(new char[] { '\0' });
                }
            }
            return retString;
        }

        private QDragData GetQDragDataBySign(IDataObject data, string strSign)
        {
            // Decodes the binary drag payload in a fixed layout: a 4-byte asset type, a 260-byte
            // path field padded with NULs, a 4-byte length, then that many bytes of paths.
            using (MemoryStream stream = (MemoryStream)data.GetData(strSign))
            {
                byte[] intBytes = new byte[4];
                byte[] filePath = new byte[260];
                QDragData retData = new QDragData();
                stream.Read(intBytes, 0, 4);
                retData.eAssertType = BitConverter.ToInt32(intBytes, 0);
                stream.Read(filePath, 0, 260);
                retData.strPath = Encoding.Default.GetString(filePath, 0, filePath.Length);
                retData.strPath = retData.strPath.TrimEnd(new char[] { '\0' });
                //读取多个拖动
                int len = 0;
                stream.Read(intBytes, 0, 4);
                len = BitConverter.ToInt32(intBytes, 0);
                byte[] buf = new byte[len];
                stream.Read(buf, 0, len);
                string str = Encoding.Default.GetString(buf, 0, buf.Length);
                // The list part holds several paths separated by the two characters "\n\r", and
                // empty entries are dropped. A single-item drag therefore gives an array of length
                // one or zero.
                retData.arrPath = str.Split(new string[] { "\n\r" }, StringSplitOptions.RemoveEmptyEntries);
                return retData;
            }
        }

        private void SceneForm_DragDrop(object sender, DragEventArgs e)
        {
            // A multi-file drag that DragEnter accepted is ignored on drop; the stored list is
            // cleared and nothing is loaded.
            if (m_arrDragDataPath != null && m_arrDragDataPath.Length > 1)
            {
                //同时拖动了多个文件
                m_arrDragDataPath = null;
                return;
            }
            else if (!String.IsNullOrEmpty(m_strDragDataPath))
            {
                // The single dragged path is made relative to the editor working directory, with
                // separators normalized on both sides, before it is loaded into the hand.
                m_strDragDataPath = FileHelper.GetRelativePathNormalize(FileHelper.NormalizeSplitChar(EditorLayer.WorkingDir), FileHelper.NormalizeSplitChar(m_strDragDataPath));
                CommandHelper.LoadObjInHand(m_strDragDataPath, EnumInstanceType.EIT_Object, m_DragObjectType, uint.MaxValue, EnumResourceType.ERT_Error, -1, 0);
                // The loaded path is remembered as the last dragged path, and the pending path is
                // cleared so a later drop without a new DragEnter loads nothing.
                EditorLayer.m_strLastDragDataPath = m_strDragDataPath;
                m_strDragDataPath = String.Empty;
            }
        }

        private bool IsValidExtName(String strExt)
        {
            // Comparisons are exact, so callers must pass an extension that has already been
            // lowercased and includes the leading dot, as returned by Path.GetExtension.
            if (//TESTBED_MODEL 格式
                 strExt == ".mdl"
              || strExt == ".model"
              || strExt == ".modelst"
              || strExt == ".group"
              || strExt == ".modelset"
              || strExt == ".mesh"
              || strExt == ".pss"
              || strExt == ".sfx"
              || strExt == ".srt"
              || strExt == ".actor"
              || strExt == ".fpss"
              || strExt == ".prefab"
              || strExt == ".group"
              || strExt == ".jx3house"
              || strExt == ".scenenode"
                 )
            {
                return true;
            }
            return false;
        }
        private void SceneForm_DragEnter(object sender, DragEventArgs e)
        {
            // Clearing the multi-file list on every enter stops a list from an earlier drag from
            // blocking the next drop.
            m_arrDragDataPath = null;
            if (e.Data.GetDataPresent("drag_sign"))
            {
                String sign = GetDragStringBySign(e.Data, "drag_sign");
                QDragData dragData = GetQDragDataBySign(e.Data, "drag_sign_data");
                // A drag of several items from the thumbnail source is accepted only to be dropped
                // without effect; any other multi-item sign leaves the effect unchanged.
                if (dragData.arrPath.Length > 1)
                {
                    if (sign == "drag_sign_rmb_ThumbIcon")
                    {
                        //同时拖动了多个文件
                        m_arrDragDataPath = dragData.arrPath;
                        e.Effect = DragDropEffects.Move;
                    }
                }
                else
                {
                    String strExtLow = Path.GetExtension(dragData.strPath);
                    strExtLow = strExtLow.ToLower();
                    if (sign == "drag_sign_rmb_ThumbIcon"
                        && IsValidExtName(strExtLow))
                    {
                        // Prefab, house and scene-node files are placed as scene nodes; every
                        // other accepted extension is placed as an actor.
                        if (strExtLow == ".prefab" || strExtLow == ".jx3house" || strExtLow == ".scenenode")
                            m_DragObjectType = EnumObjectType.MOT_SCENENODE;
                        else
                            m_DragObjectType = EnumObjectType.MOT_ACTOR;

                        m_strDragDataPath = dragData.strPath;
                        e.Effect = DragDropEffects.Move;
                    }

                }
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // For a file drop from outside the program, only the first file is checked and
                // kept; any further files are ignored.
                string[] listFilePath = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (listFilePath.Length > 0)
                {
                    String strExtLow = Path.GetExtension(listFilePath[0]);
                    strExtLow = strExtLow.ToLower();
                    if (IsValidExtName(strExtLow))
                    {
                        if (strExtLow == ".prefab" || strExtLow == ".jx3house" || strExtLow == ".scenenode")
                            m_DragObjectType = EnumObjectType.MOT_SCENENODE;
                        else
                            m_DragObjectType = EnumObjectType.MOT_ACTOR;

                        m_strDragDataPath = listFilePath[0];
                        e.Effect = DragDropEffects.Move;
                    }
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        public void FrameMove()
        {
            // Called once per frame: the view control advances first, then the loading toast is
            // refreshed.
            m_viewControlForm.FrameMove();
            NotifyLoadingInfo();
        }
        public void NotifyLoadingInfo()
        {
            // The toast is driven by the engine's count of pending loading tasks; with fProgress
            // set to 1.0, the toast shows only while that count is above zero.
            int cnt = EngineLayer.atlEditor.GetLoadingTaskCount();
            float fProgress = 1.0f;
            bool bShowToast = cnt > 0 || Math.Abs(fProgress - 1.0f) > 0.000001f;

            string strInfo = String.Empty;
            if (fProgress < 1.0f)
            {
                strInfo += string.Format("地图加载中{0}%\t ", fProgress * 100.0f);
            }
            if (cnt > 0)
            {
                strInfo += string.Format("{0}个模型正在加载...", cnt);
            }

            if (bShowToast)
            {
                // m_ToastID == IntPtr.Zero means no toast is open. The first call creates it at
                // bottom left with a -1 timeout, and later calls update its text with the current
                // count.
                if (m_ToastID == IntPtr.Zero)
                {
                    m_ToastID = DevComponents.DotNetBar.ToastNotification.Show(this, strInfo, -1, DevComponents.DotNetBar.eToastPosition.BottomLeft);
                }
                else
                {
                    DevComponents.DotNetBar.ToastNotification.UpdateToast(this, m_ToastID, strInfo);
                }
                return;
            }
            else
            {
                if (m_ToastID != IntPtr.Zero)
                {
                    // The toast closes only after more than 10 whole seconds have passed since
                    // m_nLastTick. Because of integer division, 10.9 s gives 10 and the toast
                    // stays open; about 11 s is needed. The close time is then stored in
                    // m_nLastTick.
                    if ((DateTime.Now.Ticks - m_nLastTick) / TimeSpan.TicksPerSecond > 10)
                    {
                        DevComponents.DotNetBar.ToastNotification.Close(this, m_ToastID);
                        m_ToastID = IntPtr.Zero;
                        m_nLastTick = DateTime.Now.Ticks;
                    }
                }
            }
            if (m_ToastID != IntPtr.Zero)
            {
                // While a toast is still open but nothing is loading, its text is blanked every
                // frame until the close delay above has passed.
                DevComponents.DotNetBar.ToastNotification.UpdateToast(this, m_ToastID, "");
            }
        }

        private void textBoxItem_StartFrame_LostFocus(object sender, EventArgs e)
        {
            int nStartFrame = 0;
            // Empty text gives frame 0; a negative number shows a warning and resets to 0. Text
            // that fails to parse shows a format error, and nStartFrame stays 0 because the
            // assignment never ran.
            if (textBoxItem_StartFrame.TextBox.Text != "")
            {
                try
                {
                    nStartFrame = int.Parse(textBoxItem_StartFrame.TextBox.Text);
                    if (nStartFrame < 0)
                    {
                        MessageBox.Show("请输入正整数");
                        textBoxItem_StartFrame.TextBox.Text = "0";
                        nStartFrame = 0;
                    }
                }
                catch
                {
                    MessageBox.Show("输入数值格式错误");
                    textBoxItem_StartFrame.TextBox.Text = "0";
                }
            }
            else
            {
                textBoxItem_StartFrame.TextBox.Text = "0";
            }
            // The begin frame is sent to the play controller before the text box is brought into
            // line, so the controller always receives a non-negative value.
            PlayController.SetBeginFrame(nStartFrame);
            if (textBoxItem_StartFrame.TextBox.Text != "")
            {
                // After the reset above, the box is rewritten only if it still holds a number
                // below the frame actually applied, or if it is empty.
                if (int.Parse(textBoxItem_StartFrame.TextBox.Text) < nStartFrame)
                {
                    textBoxItem_StartFrame.TextBox.Text = Convert.ToString(nStartFrame);
                }
            }
            else
            {
                textBoxItem_StartFrame.TextBox.Text = Convert.ToString(nStartFrame);
            }
        }

        private void slider_gizmoScaling_ValueChanged(object sender, EventArgs e)
        {
            int nScaling = slider_gizmoScaling.Value;
            KGGizmoAxisOperator_CLR gizmo = m_Scene.GetGizmoAxisOperator();
            if (gizmo != null)
            {
                // The slider's integer value is passed to the gizmo unchanged; nothing is sent
                // when the scene has no gizmo operator.
                gizmo.SetGizmoScaling(nScaling);
            }
        }
        public void MinishGizmo()
        {
            // Only the slider value changes here; the gizmo is updated by
            // slider_gizmoScaling_ValueChanged when the slider reports the change.
            slider_gizmoScaling.Value = slider_gizmoScaling.Value - 1;
        }

        public void MagnifyGizmo()
        {
            slider_gizmoScaling.Value = slider_gizmoScaling.Value + 1;
        }

        public void ChangeCoordMode()
        {
            // Cycles to the next coordinate mode and wraps around: with three items, index 2
            // becomes (2 + 1) % 3 = 0. The new index is then sent to the scene.
            comboBoxCoord.SelectedIndex = (comboBoxCoord.SelectedIndex + 1) % comboBoxCoord.Items.Count;
            m_Scene.SetCoordMode(comboBoxCoord.SelectedIndex);
        }

        private void command_AddObject_Executed(object sender, EventArgs e)
        {
            // The command parameter must be the exact name of an EnumObjectType member. Enum.Parse
            // throws on an unknown name, and parsed types not listed below are ignored.
            DevComponents.DotNetBar.ICommandSource commandSource = (DevComponents.DotNetBar.ICommandSource)sender;

            if (commandSource.CommandParameter is string)
            {
                EnumObjectType enumObjectType = (EnumObjectType)Enum.Parse(typeof(EnumObjectType), commandSource.CommandParameter.ToString());
                switch (enumObjectType)
                {
                    case EnumObjectType.MOT_GLOBAL:
                        {
                            PlacementHelper.LoadGlobalSFXInHand();
                            break;
                        }
                    case EnumObjectType.MOT_DECAL:
                        {
                            PlacementHelper.LoadDecalInHand();
                            break;
                        }
                    case EnumObjectType.MOT_POINTLIGHT:
                        {
                            PlacementHelper.LoadPointLightInHand();
                            break;
                        }
                    case EnumObjectType.MOT_DIRECTIONALLIGHT:
                        {
                            PlacementHelper.LoadDirectionLightInHand();
                            break;
                        }
                    case EnumObjectType.MOT_SPOTLIGHT:
                        {
                            PlacementHelper.LoadSpotLightInHand();
                            break;
                        }
                    case EnumObjectType.MOT_RECTLIGHT:
                        {
                            PlacementHelper.LoadRectLightInHand();
                            break;
                        }
                    case EnumObjectType.MOT_PLAYER:
                        {
                            PlacementHelper.LoadPlayerInHand();
                            break;
                        }
                    case EnumObjectType.MOT_FLEXEFFECT_FLUID:
                        {
                            PlacementHelper.LoadFlexEffectFluidInHand();
                            break;
                        }
                    case EnumObjectType.MOT_FLEXEFFECT_RAG:
                        {
                            PlacementHelper.LoadFlexEffectRagInHand();
                            break;
                        }
                    case EnumObjectType.MOT_WwiseObject:
                        {
                            PlacementHelper.LoadWwiseInHand();
                            break;
                        }
                    case EnumObjectType.MOT_MATERIAL_VOLUME:
                        {
                            PlacementHelper.LoadMaterialVolumeInHand();
                            break;
                        }
                    default: break;
                }
            }
        }

        private void SetFloatPorpryByString(Newtonsoft.Json.Linq.JToken com, KObject obj,
                    string strPropertyName, EnumPropertyType ePropertyType)
        {
            // A missing key gives null and leaves the property unchanged. A present value must
            // parse as a float under the current culture, or float.Parse throws to the caller; a
            // parsed value goes through ChangeObjectValue like the other edits.
            string strVal = com[strPropertyName]?.ToString();
            if (strVal != null)
            {
                float floatPropertyValue = float.Parse(strVal);
                PlotDataManager.Instance.ChangeObjectValue(
                    this, obj, ePropertyType, floatPropertyValue, true, true);
            }
        }
    }
}
