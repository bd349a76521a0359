 /*
  * Lets the user edit the paste settings held by the KCopyManager singleton, and shows the names
  * of the items currently copied. The constructor fills the text boxes from the manager's current
  * values. It empties the random-animation list both on screen and in the manager, then registers
  * the form with PlotDataManager as a view; FormClosing unregisters it. The text box and check box
  * handlers write straight back into the manager, with integer fields going through ToNumeric.
  * UpdateView rebuilds the copied list when another view copies or removes objects. The animation
  * tree and the manager's animation list are changed together on every add, remove and clear.
  */
 using System;
 using System.Collections.Generic;
 using System.ComponentModel;
 using System.Drawing;
 using System.IO;
 using System.Windows.Forms;
 using MovieEditor.DataLayer;
 using ResourcePack;

 namespace MovieEditor
 {
     public class CopyPasteForm : Form, IView
     {
         /// <summary>
         /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
         /// </summary>
         private IContainer components = null;

         public CopyPasteForm()
         {
             InitializeComponent();
             // InitializeComponent has already hooked up the TextChanged handlers, so each Text
             // assignment here runs its handler. That handler parses the text and writes the value
             // back to the manager.
             textBoxX_offsetX.Text = KCopyManager.Instance.OffsetX.ToString();
             textBoxX_offsetY.Text = KCopyManager.Instance.OffsetY.ToString();
             textBoxX_offsetZ.Text = KCopyManager.Instance.OffsetZ.ToString();
             textBoxX_Row.Text = KCopyManager.Instance.PasteRow.ToString();
             textBoxX_column.Text = KCopyManager.Instance.PasteColumn.ToString();
             textBoxXGroupName.Text = KCopyManager.Instance.StrGroupName;
             textBoxXPostionRadom.Text = KCopyManager.Instance.OffsetRandom.ToString();
             // Removes the designer's placeholder node and resets the manager's list so the two
             // start empty and matched. The random-animation check box is not unchecked here,
             // unlike in ClearAnimationList.
             advTreeAnimationList.Nodes.Clear();
             KCopyManager.Instance.ClearAnimationList();
             KCopyManager.Instance.RemoveDeletedItem();
             UpdateCopiedList();
             // Must stay paired with RemoveView in FormClosing, or PlotDataManager would keep
             // calling UpdateView on a closed form.
             PlotDataManager.Instance.AddView(this);
             FormClosing += new FormClosingEventHandler(CopyPasteForm_FormClosing);
         }

         private void CopyPasteForm_FormClosing(object sender, FormClosingEventArgs e)
         {
             PlotDataManager.Instance.RemoveView(this);
         }

         public void UpdateView(object pSender, PlotEventArg e)
         {
             // Ignores events this form raised itself.
             if (pSender == this)
             {
                 return;
             }
             switch (e.EventId)
             {
                 case ViewEventId.ObjectRemoved:
                     {
                         // RemoveDeletedItem reports whether any copied item was dropped. The
                         // chosen animations are cleared only in that case.
                         bool removed = KCopyManager.Instance.RemoveDeletedItem();
                         UpdateCopiedList();
                         if (removed)
                         {
                             ClearAnimationList();
                         }
                         break;
                     }
                 case ViewEventId.ItemCopied:
                     UpdateCopiedList();
                     ClearAnimationList();
                     break;
             }
         }

         private void UpdateCopiedList()
         {
             List<string> names = KCopyManager.Instance.GetCopiedItemNames();
             // The label text depends on the UI culture flag; for example, three names give "3
             // items copied" in the English branch.
             labelXCopyInfo.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "已复制了" + names.Count + "个元素" : names.Count + " items copied";
             advTreeCopyList.Nodes.Clear();
             int index = 0;
             foreach (string name in names)
             {
                 DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                 node.FullRowBackground = true;
                 node.Text = name;
                 // Node names hold the zero-based position as a string, so three names get "0",
                 // "1" and "2".
                 node.Name = Convert.ToString(index++);
                 advTreeCopyList.Nodes.Add(node);
             }
         }

         private int ToNumeric(string strText)
         {
             // Any parse failure yields 0: empty text, letters, decimals such as "3.5", or values
             // outside the int range. Inputs like "12" and "-5" parse normally.
             try
             {
                 return int.Parse(strText);
             }
             catch
             {
                 return 0;
             }
         }

         private void textBoxX_offsetX_TextChanged(object sender, EventArgs e)
         {
             // Runs on every keystroke. Partial input such as "-" stores 0 until a digit follows.
             KCopyManager.Instance.OffsetX = ToNumeric(textBoxX_offsetX.Text);
         }

         private void textBoxX_offsetY_TextChanged(object sender, EventArgs e)
         {
             KCopyManager.Instance.OffsetY = ToNumeric(textBoxX_offsetY.Text);
         }

         private void textBoxX_offsetZ_TextChanged(object sender, EventArgs e)
         {
             KCopyManager.Instance.OffsetZ = ToNumeric(textBoxX_offsetZ.Text);
         }

         private void buttonX_batchPaste_Click(object sender, EventArgs e)
         {
             // These four boxes have no TextChanged handler, so their values are read only at
             // click time and are not stored in the manager.
             int row = ToNumeric(textBoxX_Row.Text);
             int column = ToNumeric(textBoxX_column.Text);
             int offsetRow = ToNumeric(textBoxX_offsetRow.Text);
             int offsetColumn = ToNumeric(textBoxX_offsetColumn.Text);
             KCopyManager.Instance.PasteRectangle(row, column, offsetRow, offsetColumn);
         }

         private void checkBoxEnableGroup_CheckedChanged(object sender, EventArgs e)
         {
             bool enabled = checkBoxEnableGroup.Checked;
             // Disabling the controls keeps the manager's StrGroupName unchanged; only the flag
             // changes.
             labelXGroupName.Enabled = enabled;
             textBoxXGroupName.Enabled = enabled;
             KCopyManager.Instance.EnableGenerateGroup = enabled;
         }

         private void textBoxXGroupName_TextChanged(object sender, EventArgs e)
         {
             KCopyManager.Instance.StrGroupName = textBoxXGroupName.Text;
         }

         private void checkBoxEnableRadomPosition_CheckedChanged(object sender, EventArgs e)
         {
             bool enabled = checkBoxEnableRadomPosition.Checked;
             labelXPositionRadom.Enabled = enabled;
             textBoxXPostionRadom.Enabled = enabled;
             KCopyManager.Instance.EnableRandomPosition = enabled;
         }

         private void textBoxXPostionRadom_TextChanged(object sender, EventArgs e)
         {
             KCopyManager.Instance.OffsetRandom = ToNumeric(textBoxXPostionRadom.Text);
         }

         private void checkBoxRandomAnimation_CheckedChanged(object sender, EventArgs e)
         {
             bool enabled = checkBoxRandomAnimation.Checked;
             // Unchecking disables the list and its buttons but leaves the chosen animations in
             // place.
             buttonXAddAction.Enabled = enabled;
             buttonXRemoveAction.Enabled = enabled;
             advTreeAnimationList.Enabled = enabled;
             KCopyManager.Instance.EnableRandomAnimation = enabled;
         }

         private void buttonXAddAction_Click(object sender, EventArgs e)
         {
             uint uid = KCopyManager.Instance.getElementUID();
             // The uint.MaxValue return from getElementUID rejects the request with a message.
             // Unchecking the box then runs its CheckedChanged handler, which also turns off
             // EnableRandomAnimation.
             if (uid == uint.MaxValue)
             {
                 MessageBox.Show("动作随机只对单个角色有效");
                 checkBoxRandomAnimation.Checked = false;
                 return;
             }
             KElement element = PlotDataManager.Instance.PlotData.GetElement(uid);
             if (element == null)
             {
                 // The copied element no longer exists in PlotData. Deleted items are dropped and
                 // the copy tree is emptied, but labelXCopyInfo keeps its old count until
                 // UpdateCopiedList runs again.
                 MessageBox.Show("之前复制的元素已被删除，请重新选择");
                 KCopyManager.Instance.RemoveDeletedItem();
                 advTreeCopyList.Nodes.Clear();
                 checkBoxRandomAnimation.Checked = false;
                 return;
             }
             // Player-type elements are refused for random animation.
             if (element.MovieObject.Type == EnumObjectType.MOT_PLAYER)
             {
                 MessageBox.Show("动作随机对主角无效，请选择其它角色");
                 checkBoxRandomAnimation.Checked = false;
                 return;
             }
             string animationPath = string.Empty;
             // A false return means the dialog was cancelled, and nothing is added.
             if (!ActionDialog.ShowAnimationDialog(uid, out animationPath, false))
             {
                 return;
             }
             if (animationPath != null)
             {
                 DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                 node.FullRowBackground = true;
                 // The node shows the file name without its extension. Its Name keeps the full
                 // path, which buttonXRemoveAction_Click uses as the key.
                 node.Text = Path.GetFileNameWithoutExtension(animationPath);
                 node.Name = animationPath;
                 advTreeAnimationList.Nodes.Add(node);
                 KCopyManager.Instance.AddNodeToAnimationList(animationPath);
             }
         }

         private void buttonXRemoveAction_Click(object sender, EventArgs e)
         {
             DevComponents.AdvTree.Node node = advTreeAnimationList.SelectedNode;
             if (node == null)
             {
                 return;
             }
             advTreeAnimationList.Nodes.Remove(node);
             // Passes the full path stored in node.Name, so the manager entry is matched by path,
             // not by display text.
             KCopyManager.Instance.RemoveNodeFromAnimationList(node.Name);
         }

         private void checkBoxRandomAniStartPos_CheckedChanged(object sender, EventArgs e)
         {
             bool enabled = checkBoxRandomAniStartPos.Checked;
             labelXRandomAniStartPos.Enabled = enabled;
             textBoxXRandomAniStartPos.Enabled = enabled;
             labelXFrame.Enabled = enabled;
             KCopyManager.Instance.EnableRandomAniStartPos = enabled;
         }

         private void textBoxXRandomAniStartPos_TextChanged(object sender, EventArgs e)
         {
             int value = ToNumeric(textBoxXRandomAniStartPos.Text);
             // Negative values are replaced with 0, and 0 itself is accepted. Setting Text to "0"
             // re-enters this handler, which stores 0; the outer call then stores 0 again.
             if (value < 0)
             {
                 MessageBox.Show("动作开始位置随机值必须大于0");
                 textBoxXRandomAniStartPos.Text = "0";
                 value = 0;
             }
             KCopyManager.Instance.RandomAniStartSec = value;
         }

         /// <summary>
         /// Also used by UpdateView. Unchecking the box runs its handler, which disables the list
         /// controls and clears EnableRandomAnimation in the manager.
         /// </summary>
         public void ClearAnimationList()
         {
             advTreeAnimationList.Nodes.Clear();
             KCopyManager.Instance.ClearAnimationList();
             checkBoxRandomAnimation.Checked = false;
         }

         protected override void Dispose(bool disposing)
         {
             if (disposing && components != null)
             {
                 components.Dispose();
             }
             base.Dispose(disposing);
         }

         /// <summary>
         /// Designer layout. It wires TextChanged only for the offset X/Y/Z, group name, random
         /// position and random start boxes. Each tree gets one placeholder node, which the
         /// constructor and UpdateCopiedList remove.
         /// </summary>
         private void InitializeComponent()
         {
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyPasteForm));
             groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
             advTreeCopyList = new DevComponents.AdvTree.AdvTree();
             node3 = new DevComponents.AdvTree.Node();
             nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
             elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
             elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
             labelXCopyInfo = new DevComponents.DotNetBar.LabelX();
             labelXFrame = new DevComponents.DotNetBar.LabelX();
             labelXRandomAniStartPos = new DevComponents.DotNetBar.LabelX();
             textBoxXRandomAniStartPos = new DevComponents.DotNetBar.Controls.TextBoxX();
             checkBoxRandomAniStartPos = new CheckBox();
             buttonXAddAction = new DevComponents.DotNetBar.ButtonX();
             buttonXRemoveAction = new DevComponents.DotNetBar.ButtonX();
             checkBoxRandomAnimation = new CheckBox();
             advTreeAnimationList = new DevComponents.AdvTree.AdvTree();
             node1 = new DevComponents.AdvTree.Node();
             nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
             elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
             elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
             labelXPositionRadom = new DevComponents.DotNetBar.LabelX();
             textBoxXPostionRadom = new DevComponents.DotNetBar.Controls.TextBoxX();
             checkBoxEnableRadomPosition = new CheckBox();
             labelXGroupName = new DevComponents.DotNetBar.LabelX();
             textBoxXGroupName = new DevComponents.DotNetBar.Controls.TextBoxX();
             checkBoxEnableGroup = new CheckBox();
             buttonX_batchPaste = new Button();
             textBoxX_offsetColumn = new DevComponents.DotNetBar.Controls.TextBoxX();
             textBoxX_offsetRow = new DevComponents.DotNetBar.Controls.TextBoxX();
             textBoxX_column = new DevComponents.DotNetBar.Controls.TextBoxX();
             textBoxX_Row = new DevComponents.DotNetBar.Controls.TextBoxX();
             textBoxX_offsetZ = new DevComponents.DotNetBar.Controls.TextBoxX();
             textBoxX_offsetY = new DevComponents.DotNetBar.Controls.TextBoxX();
             textBoxX_offsetX = new DevComponents.DotNetBar.Controls.TextBoxX();
             labelX7 = new DevComponents.DotNetBar.LabelX();
             labelX5 = new DevComponents.DotNetBar.LabelX();
             labelX3 = new DevComponents.DotNetBar.LabelX();
             labelX6 = new DevComponents.DotNetBar.LabelX();
             labelX2 = new DevComponents.DotNetBar.LabelX();
             labelX4 = new DevComponents.DotNetBar.LabelX();
             labelX1 = new DevComponents.DotNetBar.LabelX();
             groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(advTreeCopyList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(advTreeAnimationList)).BeginInit();
            SuspendLayout();
             // 
             // groupPanel1
             // 
             groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
             groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
             groupPanel1.Controls.Add(advTreeCopyList);
             groupPanel1.Controls.Add(labelXCopyInfo);
             groupPanel1.Controls.Add(labelXFrame);
             groupPanel1.Controls.Add(labelXRandomAniStartPos);
             groupPanel1.Controls.Add(textBoxXRandomAniStartPos);
             groupPanel1.Controls.Add(checkBoxRandomAniStartPos);
             groupPanel1.Controls.Add(buttonXAddAction);
             groupPanel1.Controls.Add(buttonXRemoveAction);
             groupPanel1.Controls.Add(checkBoxRandomAnimation);
             groupPanel1.Controls.Add(advTreeAnimationList);
             groupPanel1.Controls.Add(labelXPositionRadom);
             groupPanel1.Controls.Add(textBoxXPostionRadom);
             groupPanel1.Controls.Add(checkBoxEnableRadomPosition);
             groupPanel1.Controls.Add(labelXGroupName);
             groupPanel1.Controls.Add(textBoxXGroupName);
             groupPanel1.Controls.Add(checkBoxEnableGroup);
             groupPanel1.Controls.Add(buttonX_batchPaste);
             groupPanel1.Controls.Add(textBoxX_offsetColumn);
             groupPanel1.Controls.Add(textBoxX_offsetRow);
             groupPanel1.Controls.Add(textBoxX_column);
             groupPanel1.Controls.Add(textBoxX_Row);
             groupPanel1.Controls.Add(textBoxX_offsetZ);
             groupPanel1.Controls.Add(textBoxX_offsetY);
             groupPanel1.Controls.Add(textBoxX_offsetX);
             groupPanel1.Controls.Add(labelX7);
             groupPanel1.Controls.Add(labelX5);
             groupPanel1.Controls.Add(labelX3);
             groupPanel1.Controls.Add(labelX6);
             groupPanel1.Controls.Add(labelX2);
             groupPanel1.Controls.Add(labelX4);
             groupPanel1.Controls.Add(labelX1);
             resources.ApplyResources(groupPanel1, "groupPanel1");
             groupPanel1.Name = "groupPanel1";
             groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
             groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
             groupPanel1.Style.BackColorGradientAngle = 90;
             groupPanel1.Style.BorderBottomWidth = 1;
             groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
             groupPanel1.Style.BorderLeftWidth = 1;
             groupPanel1.Style.BorderRightWidth = 1;
             groupPanel1.Style.BorderTopWidth = 1;
             groupPanel1.Style.CornerDiameter = 4;
             groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
             groupPanel1.Style.TextColor = System.Drawing.Color.Silver;
             groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
             // 
             // advTreeCopyList
             // 
             resources.ApplyResources(advTreeCopyList, "advTreeCopyList");
             advTreeCopyList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
             advTreeCopyList.AllowDrop = true;
             advTreeCopyList.AllowUserToResizeColumns = false;
             advTreeCopyList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
             advTreeCopyList.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
             advTreeCopyList.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
             advTreeCopyList.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
             advTreeCopyList.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
             advTreeCopyList.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
             advTreeCopyList.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
             advTreeCopyList.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
             advTreeCopyList.BackgroundStyle.Class = "TextBoxBorder";
             advTreeCopyList.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
             advTreeCopyList.FullRowSelect = false;
             advTreeCopyList.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
             advTreeCopyList.Name = "advTreeCopyList";
             advTreeCopyList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            node3});
             advTreeCopyList.NodesConnector = nodeConnector3;
             advTreeCopyList.NodeStyle = elementStyle5;
             advTreeCopyList.NodeStyleSelected = elementStyle5;
             advTreeCopyList.PathSeparator = ";";
             advTreeCopyList.SelectionBox = false;
             advTreeCopyList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
             advTreeCopyList.Styles.Add(elementStyle5);
             advTreeCopyList.Styles.Add(elementStyle6);
             // 
             // node3
             // 
            this.node3.Expanded = true;
             this.node3.FullRowBackground = true;
             resources.ApplyResources(this.node3, "node3");
            this.node3.Name = "node3";
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle5
            // 
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.PaddingBottom = 2;
            this.elementStyle5.PaddingTop = 2;
            this.elementStyle5.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.Color.White;
            // 
            // labelXCopyInfo
            // 
            resources.ApplyResources(this.labelXCopyInfo, "labelXCopyInfo");
            this.labelXCopyInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelXCopyInfo.Name = "labelXCopyInfo";
            // 
            // labelXFrame
            // 
            resources.ApplyResources(this.labelXFrame, "labelXFrame");
            this.labelXFrame.BackColor = System.Drawing.Color.Transparent;
            this.labelXFrame.Name = "labelXFrame";
            // 
            // labelXRandomAniStartPos
            // 
            resources.ApplyResources(this.labelXRandomAniStartPos, "labelXRandomAniStartPos");
            this.labelXRandomAniStartPos.BackColor = System.Drawing.Color.Transparent;
            this.labelXRandomAniStartPos.Name = "labelXRandomAniStartPos";
            // 
            // textBoxXRandomAniStartPos
            // 
            this.textBoxXRandomAniStartPos.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxXRandomAniStartPos.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXRandomAniStartPos.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxXRandomAniStartPos.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXRandomAniStartPos.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxXRandomAniStartPos.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXRandomAniStartPos.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxXRandomAniStartPos.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXRandomAniStartPos.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxXRandomAniStartPos.Border.Class = "TextBoxBorder";
            this.textBoxXRandomAniStartPos.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxXRandomAniStartPos.ButtonCustom.DisplayPosition")));
            this.textBoxXRandomAniStartPos.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxXRandomAniStartPos.ButtonCustom.Image")));
            this.textBoxXRandomAniStartPos.ButtonCustom.Text = resources.GetString("textBoxXRandomAniStartPos.ButtonCustom.Text");
            this.textBoxXRandomAniStartPos.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxXRandomAniStartPos.ButtonCustom2.DisplayPosition")));
            this.textBoxXRandomAniStartPos.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxXRandomAniStartPos.ButtonCustom2.Image")));
            this.textBoxXRandomAniStartPos.ButtonCustom2.Text = resources.GetString("textBoxXRandomAniStartPos.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxXRandomAniStartPos, "textBoxXRandomAniStartPos");
            this.textBoxXRandomAniStartPos.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxXRandomAniStartPos.ForeColor = System.Drawing.Color.Silver;
            this.textBoxXRandomAniStartPos.Name = "textBoxXRandomAniStartPos";
            this.textBoxXRandomAniStartPos.TextChanged += new EventHandler(this.textBoxXRandomAniStartPos_TextChanged);
            // 
            // checkBoxRandomAniStartPos
            // 
            resources.ApplyResources(this.checkBoxRandomAniStartPos, "checkBoxRandomAniStartPos");
            this.checkBoxRandomAniStartPos.Name = "checkBoxRandomAniStartPos";
            this.checkBoxRandomAniStartPos.UseVisualStyleBackColor = true;
            this.checkBoxRandomAniStartPos.CheckedChanged += new EventHandler(this.checkBoxRandomAniStartPos_CheckedChanged);
            // 
            // buttonXAddAction
            // 
            this.buttonXAddAction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAddAction.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAddAction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonXAddAction, "buttonXAddAction");
            this.buttonXAddAction.Name = "buttonXAddAction";
            this.buttonXAddAction.Click += new EventHandler(this.buttonXAddAction_Click);
            // 
            // buttonXRemoveAction
            // 
            this.buttonXRemoveAction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRemoveAction.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRemoveAction.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonXRemoveAction, "buttonXRemoveAction");
            this.buttonXRemoveAction.Name = "buttonXRemoveAction";
            this.buttonXRemoveAction.Click += new EventHandler(this.buttonXRemoveAction_Click);
            // 
            // checkBoxRandomAnimation
            // 
            resources.ApplyResources(this.checkBoxRandomAnimation, "checkBoxRandomAnimation");
            this.checkBoxRandomAnimation.Name = "checkBoxRandomAnimation";
            this.checkBoxRandomAnimation.UseVisualStyleBackColor = true;
            this.checkBoxRandomAnimation.CheckedChanged += new EventHandler(this.checkBoxRandomAnimation_CheckedChanged);
            // 
            // advTreeAnimationList
            // 
            resources.ApplyResources(this.advTreeAnimationList, "advTreeAnimationList");
            this.advTreeAnimationList.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeAnimationList.AllowDrop = true;
            this.advTreeAnimationList.AllowUserToResizeColumns = false;
            this.advTreeAnimationList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeAnimationList.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeAnimationList.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeAnimationList.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeAnimationList.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.advTreeAnimationList.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeAnimationList.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeAnimationList.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.advTreeAnimationList.BackgroundStyle.Class = "TextBoxBorder";
            this.advTreeAnimationList.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
            this.advTreeAnimationList.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.advTreeAnimationList.Name = "advTreeAnimationList";
            this.advTreeAnimationList.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTreeAnimationList.NodesConnector = this.nodeConnector1;
            this.advTreeAnimationList.NodeStyle = this.elementStyle1;
            this.advTreeAnimationList.NodeStyleSelected = this.elementStyle2;
            this.advTreeAnimationList.PathSeparator = ";";
            this.advTreeAnimationList.SelectionBox = false;
            this.advTreeAnimationList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.FullRowSelect;
            this.advTreeAnimationList.Styles.Add(this.elementStyle1);
            this.advTreeAnimationList.Styles.Add(this.elementStyle2);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.FullRowBackground = true;
            resources.ApplyResources(this.node1, "node1");
            this.node1.Name = "node1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 2;
            this.elementStyle1.PaddingTop = 2;
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(87, 87, 87);
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.White;
            // 
            // labelXPositionRadom
            // 
            resources.ApplyResources(this.labelXPositionRadom, "labelXPositionRadom");
            this.labelXPositionRadom.BackColor = System.Drawing.Color.Transparent;
            this.labelXPositionRadom.Name = "labelXPositionRadom";
            // 
            // textBoxXPostionRadom
            // 
            this.textBoxXPostionRadom.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxXPostionRadom.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXPostionRadom.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxXPostionRadom.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXPostionRadom.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxXPostionRadom.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXPostionRadom.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxXPostionRadom.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXPostionRadom.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxXPostionRadom.Border.Class = "TextBoxBorder";
            this.textBoxXPostionRadom.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxXPostionRadom.ButtonCustom.DisplayPosition")));
            this.textBoxXPostionRadom.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxXPostionRadom.ButtonCustom.Image")));
            this.textBoxXPostionRadom.ButtonCustom.Text = resources.GetString("textBoxXPostionRadom.ButtonCustom.Text");
            this.textBoxXPostionRadom.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxXPostionRadom.ButtonCustom2.DisplayPosition")));
            this.textBoxXPostionRadom.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxXPostionRadom.ButtonCustom2.Image")));
            this.textBoxXPostionRadom.ButtonCustom2.Text = resources.GetString("textBoxXPostionRadom.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxXPostionRadom, "textBoxXPostionRadom");
            this.textBoxXPostionRadom.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxXPostionRadom.ForeColor = System.Drawing.Color.Silver;
            this.textBoxXPostionRadom.Name = "textBoxXPostionRadom";
            this.textBoxXPostionRadom.TextChanged += new EventHandler(this.textBoxXPostionRadom_TextChanged);
            // 
            // checkBoxEnableRadomPosition
            // 
            resources.ApplyResources(this.checkBoxEnableRadomPosition, "checkBoxEnableRadomPosition");
            this.checkBoxEnableRadomPosition.Name = "checkBoxEnableRadomPosition";
            this.checkBoxEnableRadomPosition.UseVisualStyleBackColor = true;
            this.checkBoxEnableRadomPosition.CheckedChanged += new EventHandler(this.checkBoxEnableRadomPosition_CheckedChanged);
            // 
            // labelXGroupName
            // 
            resources.ApplyResources(this.labelXGroupName, "labelXGroupName");
            this.labelXGroupName.BackColor = System.Drawing.Color.Transparent;
            this.labelXGroupName.Name = "labelXGroupName";
            // 
            // textBoxXGroupName
            // 
            this.textBoxXGroupName.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxXGroupName.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXGroupName.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxXGroupName.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXGroupName.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxXGroupName.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXGroupName.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxXGroupName.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxXGroupName.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxXGroupName.Border.Class = "TextBoxBorder";
            this.textBoxXGroupName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxXGroupName.ButtonCustom.DisplayPosition")));
            this.textBoxXGroupName.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxXGroupName.ButtonCustom.Image")));
            this.textBoxXGroupName.ButtonCustom.Text = resources.GetString("textBoxXGroupName.ButtonCustom.Text");
            this.textBoxXGroupName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxXGroupName.ButtonCustom2.DisplayPosition")));
            this.textBoxXGroupName.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxXGroupName.ButtonCustom2.Image")));
            this.textBoxXGroupName.ButtonCustom2.Text = resources.GetString("textBoxXGroupName.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxXGroupName, "textBoxXGroupName");
            this.textBoxXGroupName.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxXGroupName.ForeColor = System.Drawing.Color.Silver;
            this.textBoxXGroupName.Name = "textBoxXGroupName";
            this.textBoxXGroupName.TextChanged += new EventHandler(this.textBoxXGroupName_TextChanged);
            // 
            // checkBoxEnableGroup
            // 
            resources.ApplyResources(this.checkBoxEnableGroup, "checkBoxEnableGroup");
            this.checkBoxEnableGroup.Name = "checkBoxEnableGroup";
            this.checkBoxEnableGroup.UseVisualStyleBackColor = true;
            this.checkBoxEnableGroup.CheckedChanged += new EventHandler(this.checkBoxEnableGroup_CheckedChanged);
            // 
            // buttonX_batchPaste
            // 
            this.buttonX_batchPaste.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_batchPaste.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_batchPaste.FlatAppearance.BorderSize = 0;
            this.buttonX_batchPaste.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonX_batchPaste.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonX_batchPaste.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.buttonX_batchPaste, "buttonX_batchPaste");
            this.buttonX_batchPaste.Name = "buttonX_batchPaste";
            this.buttonX_batchPaste.UseVisualStyleBackColor = false;
            this.buttonX_batchPaste.Click += new EventHandler(this.buttonX_batchPaste_Click);
            // 
            // textBoxX_offsetColumn
            // 
            this.textBoxX_offsetColumn.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetColumn.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetColumn.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetColumn.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetColumn.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetColumn.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetColumn.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetColumn.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetColumn.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetColumn.Border.Class = "TextBoxBorder";
            this.textBoxX_offsetColumn.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetColumn.ButtonCustom.DisplayPosition")));
            this.textBoxX_offsetColumn.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetColumn.ButtonCustom.Image")));
            this.textBoxX_offsetColumn.ButtonCustom.Text = resources.GetString("textBoxX_offsetColumn.ButtonCustom.Text");
            this.textBoxX_offsetColumn.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetColumn.ButtonCustom2.DisplayPosition")));
            this.textBoxX_offsetColumn.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetColumn.ButtonCustom2.Image")));
            this.textBoxX_offsetColumn.ButtonCustom2.Text = resources.GetString("textBoxX_offsetColumn.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_offsetColumn, "textBoxX_offsetColumn");
            this.textBoxX_offsetColumn.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetColumn.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_offsetColumn.Name = "textBoxX_offsetColumn";
            // 
            // textBoxX_offsetRow
            // 
            this.textBoxX_offsetRow.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetRow.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetRow.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetRow.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetRow.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetRow.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetRow.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetRow.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetRow.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetRow.Border.Class = "TextBoxBorder";
            this.textBoxX_offsetRow.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetRow.ButtonCustom.DisplayPosition")));
            this.textBoxX_offsetRow.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetRow.ButtonCustom.Image")));
            this.textBoxX_offsetRow.ButtonCustom.Text = resources.GetString("textBoxX_offsetRow.ButtonCustom.Text");
            this.textBoxX_offsetRow.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetRow.ButtonCustom2.DisplayPosition")));
            this.textBoxX_offsetRow.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetRow.ButtonCustom2.Image")));
            this.textBoxX_offsetRow.ButtonCustom2.Text = resources.GetString("textBoxX_offsetRow.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_offsetRow, "textBoxX_offsetRow");
            this.textBoxX_offsetRow.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetRow.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_offsetRow.Name = "textBoxX_offsetRow";
            // 
            // textBoxX_column
            // 
            this.textBoxX_column.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_column.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_column.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_column.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_column.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_column.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_column.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_column.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_column.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_column.Border.Class = "TextBoxBorder";
            this.textBoxX_column.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_column.ButtonCustom.DisplayPosition")));
            this.textBoxX_column.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_column.ButtonCustom.Image")));
            this.textBoxX_column.ButtonCustom.Text = resources.GetString("textBoxX_column.ButtonCustom.Text");
            this.textBoxX_column.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_column.ButtonCustom2.DisplayPosition")));
            this.textBoxX_column.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_column.ButtonCustom2.Image")));
            this.textBoxX_column.ButtonCustom2.Text = resources.GetString("textBoxX_column.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_column, "textBoxX_column");
            this.textBoxX_column.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_column.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_column.Name = "textBoxX_column";
            // 
            // textBoxX_Row
            // 
            this.textBoxX_Row.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Row.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Row.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Row.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Row.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Row.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Row.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Row.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_Row.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Row.Border.Class = "TextBoxBorder";
            this.textBoxX_Row.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_Row.ButtonCustom.DisplayPosition")));
            this.textBoxX_Row.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Row.ButtonCustom.Image")));
            this.textBoxX_Row.ButtonCustom.Text = resources.GetString("textBoxX_Row.ButtonCustom.Text");
            this.textBoxX_Row.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_Row.ButtonCustom2.DisplayPosition")));
            this.textBoxX_Row.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Row.ButtonCustom2.Image")));
            this.textBoxX_Row.ButtonCustom2.Text = resources.GetString("textBoxX_Row.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_Row, "textBoxX_Row");
            this.textBoxX_Row.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Row.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_Row.Name = "textBoxX_Row";
            // 
            // textBoxX_offsetZ
            // 
            this.textBoxX_offsetZ.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetZ.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetZ.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetZ.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetZ.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetZ.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetZ.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetZ.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetZ.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetZ.Border.Class = "TextBoxBorder";
            this.textBoxX_offsetZ.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetZ.ButtonCustom.DisplayPosition")));
            this.textBoxX_offsetZ.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetZ.ButtonCustom.Image")));
            this.textBoxX_offsetZ.ButtonCustom.Text = resources.GetString("textBoxX_offsetZ.ButtonCustom.Text");
            this.textBoxX_offsetZ.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetZ.ButtonCustom2.DisplayPosition")));
            this.textBoxX_offsetZ.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetZ.ButtonCustom2.Image")));
            this.textBoxX_offsetZ.ButtonCustom2.Text = resources.GetString("textBoxX_offsetZ.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_offsetZ, "textBoxX_offsetZ");
            this.textBoxX_offsetZ.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetZ.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_offsetZ.Name = "textBoxX_offsetZ";
            this.textBoxX_offsetZ.TextChanged += new EventHandler(this.textBoxX_offsetZ_TextChanged);
            // 
            // textBoxX_offsetY
            // 
            this.textBoxX_offsetY.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetY.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetY.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetY.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetY.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetY.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetY.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetY.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetY.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetY.Border.Class = "TextBoxBorder";
            this.textBoxX_offsetY.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetY.ButtonCustom.DisplayPosition")));
            this.textBoxX_offsetY.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetY.ButtonCustom.Image")));
            this.textBoxX_offsetY.ButtonCustom.Text = resources.GetString("textBoxX_offsetY.ButtonCustom.Text");
            this.textBoxX_offsetY.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetY.ButtonCustom2.DisplayPosition")));
            this.textBoxX_offsetY.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetY.ButtonCustom2.Image")));
            this.textBoxX_offsetY.ButtonCustom2.Text = resources.GetString("textBoxX_offsetY.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_offsetY, "textBoxX_offsetY");
            this.textBoxX_offsetY.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetY.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_offsetY.Name = "textBoxX_offsetY";
            this.textBoxX_offsetY.TextChanged += new EventHandler(this.textBoxX_offsetY_TextChanged);
            // 
            // textBoxX_offsetX
            // 
            this.textBoxX_offsetX.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetX.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetX.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetX.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetX.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetX.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetX.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_offsetX.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxX_offsetX.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_offsetX.Border.Class = "TextBoxBorder";
            this.textBoxX_offsetX.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetX.ButtonCustom.DisplayPosition")));
            this.textBoxX_offsetX.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetX.ButtonCustom.Image")));
            this.textBoxX_offsetX.ButtonCustom.Text = resources.GetString("textBoxX_offsetX.ButtonCustom.Text");
            this.textBoxX_offsetX.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_offsetX.ButtonCustom2.DisplayPosition")));
            this.textBoxX_offsetX.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_offsetX.ButtonCustom2.Image")));
            this.textBoxX_offsetX.ButtonCustom2.Text = resources.GetString("textBoxX_offsetX.ButtonCustom2.Text");
            resources.ApplyResources(this.textBoxX_offsetX, "textBoxX_offsetX");
            this.textBoxX_offsetX.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_offsetX.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_offsetX.Name = "textBoxX_offsetX";
            this.textBoxX_offsetX.TextChanged += new EventHandler(this.textBoxX_offsetX_TextChanged);
            // 
            // labelX7
            // 
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Name = "labelX7";
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Name = "labelX5";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Name = "labelX3";
            // 
            // labelX6
            // 
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Name = "labelX6";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Name = "labelX2";
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Name = "labelX4";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Name = "labelX1";
             // 
             // CopyPasteForm
             // 
             resources.ApplyResources(this, "$this");
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
             this.Controls.Add(groupPanel1);
             this.DoubleBuffered = true;
             this.ForeColor = System.Drawing.Color.Silver;
             this.Name = "CopyPasteForm";
             groupPanel1.ResumeLayout(false);
             groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(advTreeCopyList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(advTreeAnimationList)).EndInit();
            ResumeLayout(false);

         }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_offsetX;
         private DevComponents.DotNetBar.LabelX labelX3;
         private DevComponents.DotNetBar.LabelX labelX2;
         private DevComponents.DotNetBar.LabelX labelX1;
         private DevComponents.DotNetBar.LabelX labelX5;
         private DevComponents.DotNetBar.LabelX labelX4;
         private DevComponents.DotNetBar.LabelX labelX7;
         private DevComponents.DotNetBar.LabelX labelX6;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_offsetZ;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_offsetY;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_offsetColumn;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_offsetRow;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_column;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Row;
         private Button buttonX_batchPaste;
         private CheckBox checkBoxEnableGroup;
        private CheckBox checkBoxEnableRadomPosition;
         private DevComponents.DotNetBar.LabelX labelXGroupName;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxXGroupName;
         private DevComponents.DotNetBar.LabelX labelXPositionRadom;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxXPostionRadom;
        /// <summary>
        /// Node Name holds the full animation path; Text holds the bare file name.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTreeAnimationList;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private CheckBox checkBoxRandomAnimation;
        private DevComponents.DotNetBar.ButtonX buttonXRemoveAction;
        private DevComponents.DotNetBar.ButtonX buttonXAddAction;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
         private DevComponents.DotNetBar.LabelX labelXRandomAniStartPos;
         private DevComponents.DotNetBar.Controls.TextBoxX textBoxXRandomAniStartPos;
         /// <summary>
         /// Public, unlike the other controls. Setting Checked from outside runs the same handler
         /// and so updates EnableRandomAniStartPos.
         /// </summary>
         public CheckBox checkBoxRandomAniStartPos;
         private DevComponents.DotNetBar.LabelX labelXFrame;
         private DevComponents.DotNetBar.LabelX labelXCopyInfo;
        /// <summary>
        /// Node Name holds the item's index in the list from GetCopiedItemNames; Text holds its
        /// name.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTreeCopyList;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.AdvTree.Node node3;
     }
 }
