/*
 * Selects elements in bulk by filters. When Select is pressed, SelectObject builds the accepted
 * object types from the type checkboxes. It scans either every plot element or only the children
 * of the attached element, and applies the actor role, resource-name and object-name filters. It
 * then passes the matching IDs to CommandHelper.SelectedObjs. The attached element comes from the
 * constructor and is replaced whenever another view reports a selection through UpdateView. The
 * form registers as a view with PlotDataManager when shown and unregisters when closing, so those
 * updates arrive only while it is open.
 */
using MovieEditor.DataLayer;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor.ToolForm
{
    public class SelectionToolForm : Form, IView
    {
        /// <summary>
        /// Root for the current-group scan and source of the window caption; null when nothing is
        /// selected.
        /// </summary>
        KElement m_CurSelectElement = null;
        private IContainer components;
        private CheckBox checkBox_Actor;
        private GroupBox groupBox_ObjectType;
        private CheckBox checkBox_Decal;
        private CheckBox checkBox_PointLight;
        private CheckBox checkBox_DirectionalLight;
        private CheckBox checkBox_SpotLight;
        private Button button_Select;
        private CheckBox checkBox_IsCharactor;
        private TextBox textBox_ResourcePath;
        private TextBox textBox_ObjectName;
        private CheckBox checkBox_ResourcePath;
        private CheckBox checkBox_ObjectName;
        private CheckBox checkBox_CurGroup;
        private CheckBox checkBox_NonCharactor;

        public SelectionToolForm(KElement element)
        {
            InitializeComponent();
            this.AttachElement(element);

            // The role checkboxes only matter for actors, so they start disabled unless the actor
            // box is already checked.
            checkBox_IsCharactor.Enabled = checkBox_Actor.Checked;
            checkBox_NonCharactor.Enabled = checkBox_Actor.Checked;
        }

        private void SelectObject()
        {
            // 选择类型过滤
            List<EnumObjectType> listObjectType = new List<EnumObjectType>();

            List<uint> selectList = new List<uint>();

            // 遍历范围过滤
            KElement[] allElements = PlotDataManager.Instance.PlotData.Elements;
            // Narrows the scan to the elements GetAllChildElement gathers under the attached
            // element, instead of every element in the plot.
            if (checkBox_CurGroup.Checked)
            {
                List<KElement> childElementList = new List<KElement>();
                PlotDataManager.Instance.GetAllChildElement(m_CurSelectElement, childElementList);
                allElements = childElementList.ToArray();
            }

            // With no type box checked the list stays empty, no element matches, and an empty ID
            // list is passed to SelectedObjs.
            if (checkBox_Actor.Checked)
            {
                listObjectType.Add( EnumObjectType.MOT_ACTOR );
            }
            if (checkBox_Decal.Checked)
            {
                listObjectType.Add(EnumObjectType.MOT_DECAL);
            }
            if (checkBox_PointLight.Checked)
            {
                listObjectType.Add(EnumObjectType.MOT_POINTLIGHT);
            }
            if (checkBox_DirectionalLight.Checked)
            {
                listObjectType.Add(EnumObjectType.MOT_DIRECTIONALLIGHT);
            }
            if (checkBox_SpotLight.Checked)
            {
                listObjectType.Add(EnumObjectType.MOT_SPOTLIGHT);
            }

            foreach (KElement item in allElements)
            {
                EnumObjectType objectType = item.MovieObject.Type;
                if (listObjectType.Contains(objectType))
                {
                    // 选择演员过滤
                    if (objectType == EnumObjectType.MOT_ACTOR)
                    {
                        // Read only for actors; the returned object is cast straight to bool.
                        var IsCharactor = (bool)CommandHelper.GetObjectProperty(item.MovieObject.ID, EnumPropertyType.EPT_Object_IsCharactor, 0u);
                        // The role boxes' handlers keep at most one of them checked; with neither
                        // checked every actor passes.
                        if (checkBox_IsCharactor.Checked && !IsCharactor)
                        {
                            continue;
                        }
                        if (checkBox_NonCharactor.Checked && IsCharactor)
                        {
                            continue;
                        }
                    }
                    // 资源名过滤
                    if (checkBox_ResourcePath.Checked)
                    {
                        // Only actors and scene nodes are tested against the resource text, so
                        // other types pass this filter. Contains is case-sensitive, and an empty
                        // text box matches every name.
                        if ((objectType == EnumObjectType.MOT_ACTOR
                            || objectType == EnumObjectType.MOT_SCENENODE)
                           && !item.MovieObject.ResourceName.Contains(textBox_ResourcePath.Text))

                        {
                            continue;
                        }
                    }
                    //对象名过滤
                    if (checkBox_ObjectName.Checked && !item.MovieObject.Text.Contains(textBox_ObjectName.Text))
                    {
                        continue;
                    }
                    // Reached only when the element passed every enabled filter.
                    selectList.Add(item.MovieObject.ID);
                }
            }

            CommandHelper.SelectedObjs(selectList, EnumSelectionOption.MSO_DEFAULT);
        }

        private void button_Select_Click(object sender, System.EventArgs e)
        {
            this.SelectObject();
        }

        private void checkBox_Actor_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking actor disables the role boxes without clearing them. Their state no
            // longer matters because actors are then never scanned.
            this.checkBox_IsCharactor.Enabled = checkBox_Actor.Checked;
            this.checkBox_NonCharactor.Enabled = checkBox_Actor.Checked;
        }

        private void AttachElement(KElement element)
        {
            m_CurSelectElement = element;
            if (m_CurSelectElement != null)
            {
                this.Text = "当前选择对象：" + m_CurSelectElement.MovieObject.Text;
            }
            else
            {
                this.Text = "当前选择对象为空";
            }
        }

        private void OnElementsSelected(PlotEventArg e)
        {
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam Param = e.Param1 as ElementsSelectedParam;
                // An empty selection detaches the element, so the caption reports that nothing is
                // selected.
                if (Param.listSelectElements.Count < 1)
                {
                    this.AttachElement(null);
                    return;
                }

                // Only the first selected ID is used, and any further selected elements are
                // ignored.
                uint selectId = Param.listSelectElements[0];
                KElement selectElement = PlotDataManager.Instance.GetElement(selectId);
                this.AttachElement(selectElement);
            }
        }

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Skips events this form raised itself.
            if (pSender == this)
            {
                return;
            }

            try
            {
                // Only selection changes are handled; other event IDs are ignored.
                if (e.EventId == ViewEventId.ElementsSelected)
                {
                    this.OnElementsSelected(e);
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown in a message box instead of propagating back to whoever raised
                // the event.
                MessageBox.Show("SelectionToolForm::UpdateView : " + ex.Message);
            }
        }

        private void SelectionToolForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters so that no updates reach a closing form.
            PlotDataManager.Instance.RemoveView(this);
        }

        private void SelectionToolForm_Shown(object sender, System.EventArgs e)
        {
            // Registers only once the form is visible, so UpdateView is not called before then.
            PlotDataManager.Instance.AddView(this);
        }

        private void checkBox_IsCharactor_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking one role box unchecks the other. That box's handler then sees Checked false
            // and does nothing, so the handlers do not loop.
            if (checkBox_IsCharactor.Checked)
                this.checkBox_NonCharactor.Checked = false;
        }

        private void checkBox_NonCharactor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_NonCharactor.Checked)
                this.checkBox_IsCharactor.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBox_Actor = new CheckBox();
            this.groupBox_ObjectType = new GroupBox();
            this.checkBox_SpotLight = new CheckBox();
            this.checkBox_DirectionalLight = new CheckBox();
            this.checkBox_PointLight = new CheckBox();
            this.checkBox_Decal = new CheckBox();
            this.button_Select = new Button();
            this.checkBox_IsCharactor = new CheckBox();
            this.textBox_ResourcePath = new TextBox();
            this.textBox_ObjectName = new TextBox();
            this.checkBox_ResourcePath = new CheckBox();
            this.checkBox_ObjectName = new CheckBox();
            this.checkBox_CurGroup = new CheckBox();
            this.checkBox_NonCharactor = new CheckBox();
            this.groupBox_ObjectType.SuspendLayout();
            this.SuspendLayout();
            // checkBox_Actor
            this.checkBox_Actor.AutoSize = true;
            this.checkBox_Actor.ForeColor = Color.Silver;
            this.checkBox_Actor.Location = new Point(6, 20);
            this.checkBox_Actor.Name = "checkBox_Actor";
            this.checkBox_Actor.Size = new Size(48, 16);
            this.checkBox_Actor.TabIndex = 0;
            this.checkBox_Actor.Text = "演员";
            this.checkBox_Actor.UseVisualStyleBackColor = true;
            this.checkBox_Actor.CheckedChanged += new System.EventHandler(this.checkBox_Actor_CheckedChanged);
            // groupBox_ObjectType
            this.groupBox_ObjectType.Controls.Add(this.checkBox_SpotLight);
            this.groupBox_ObjectType.Controls.Add(this.checkBox_DirectionalLight);
            this.groupBox_ObjectType.Controls.Add(this.checkBox_PointLight);
            this.groupBox_ObjectType.Controls.Add(this.checkBox_Decal);
            this.groupBox_ObjectType.Controls.Add(this.checkBox_Actor);
            this.groupBox_ObjectType.ForeColor = Color.Silver;
            this.groupBox_ObjectType.Location = new Point(12, 12);
            this.groupBox_ObjectType.Name = "groupBox_ObjectType";
            this.groupBox_ObjectType.Size = new Size(341, 73);
            this.groupBox_ObjectType.TabIndex = 1;
            this.groupBox_ObjectType.TabStop = false;
            this.groupBox_ObjectType.Text = "类型过滤";
            // checkBox_SpotLight
            this.checkBox_SpotLight.AutoSize = true;
            this.checkBox_SpotLight.ForeColor = Color.Silver;
            this.checkBox_SpotLight.Location = new Point(246, 20);
            this.checkBox_SpotLight.Name = "checkBox_SpotLight";
            this.checkBox_SpotLight.Size = new Size(60, 16);
            this.checkBox_SpotLight.TabIndex = 0;
            this.checkBox_SpotLight.Text = "聚光灯";
            this.checkBox_SpotLight.UseVisualStyleBackColor = true;
            // checkBox_DirectionalLight
            this.checkBox_DirectionalLight.AutoSize = true;
            this.checkBox_DirectionalLight.ForeColor = Color.Silver;
            this.checkBox_DirectionalLight.Location = new Point(180, 20);
            this.checkBox_DirectionalLight.Name = "checkBox_DirectionalLight";
            this.checkBox_DirectionalLight.Size = new Size(60, 16);
            this.checkBox_DirectionalLight.TabIndex = 0;
            this.checkBox_DirectionalLight.Text = "方向光";
            this.checkBox_DirectionalLight.UseVisualStyleBackColor = true;
            // checkBox_PointLight
            this.checkBox_PointLight.AutoSize = true;
            this.checkBox_PointLight.ForeColor = Color.Silver;
            this.checkBox_PointLight.Location = new Point(114, 20);
            this.checkBox_PointLight.Name = "checkBox_PointLight";
            this.checkBox_PointLight.Size = new Size(60, 16);
            this.checkBox_PointLight.TabIndex = 0;
            this.checkBox_PointLight.Text = "点光源";
            this.checkBox_PointLight.UseVisualStyleBackColor = true;
            // checkBox_Decal
            this.checkBox_Decal.AutoSize = true;
            this.checkBox_Decal.ForeColor = Color.Silver;
            this.checkBox_Decal.Location = new Point(60, 20);
            this.checkBox_Decal.Name = "checkBox_Decal";
            this.checkBox_Decal.Size = new Size(48, 16);
            this.checkBox_Decal.TabIndex = 0;
            this.checkBox_Decal.Text = "贴花";
            this.checkBox_Decal.UseVisualStyleBackColor = true;
            // button_Select
            this.button_Select.Location = new Point(243, 244);
            this.button_Select.Name = "button_Select";
            this.button_Select.Size = new Size(75, 23);
            this.button_Select.TabIndex = 2;
            this.button_Select.Text = "选择";
            this.button_Select.UseVisualStyleBackColor = true;
            this.button_Select.Click += new System.EventHandler(this.button_Select_Click);
            // checkBox_IsCharactor
            this.checkBox_IsCharactor.AutoSize = true;
            this.checkBox_IsCharactor.ForeColor = Color.Silver;
            this.checkBox_IsCharactor.Location = new Point(18, 105);
            this.checkBox_IsCharactor.Name = "checkBox_IsCharactor";
            this.checkBox_IsCharactor.Size = new Size(48, 16);
            this.checkBox_IsCharactor.TabIndex = 0;
            this.checkBox_IsCharactor.Text = "角色";
            this.checkBox_IsCharactor.UseVisualStyleBackColor = true;
            this.checkBox_IsCharactor.CheckedChanged += new System.EventHandler(this.checkBox_IsCharactor_CheckedChanged);
            // textBox_ResourcePath
            this.textBox_ResourcePath.Location = new Point(108, 145);
            this.textBox_ResourcePath.Name = "textBox_ResourcePath";
            this.textBox_ResourcePath.Size = new Size(100, 21);
            this.textBox_ResourcePath.TabIndex = 3;
            // textBox_ObjectName
            this.textBox_ObjectName.Location = new Point(108, 181);
            this.textBox_ObjectName.Name = "textBox_ObjectName";
            this.textBox_ObjectName.Size = new Size(100, 21);
            this.textBox_ObjectName.TabIndex = 3;
            // checkBox_ResourcePath
            this.checkBox_ResourcePath.AutoSize = true;
            this.checkBox_ResourcePath.ForeColor = Color.Silver;
            this.checkBox_ResourcePath.Location = new Point(18, 147);
            this.checkBox_ResourcePath.Name = "checkBox_ResourcePath";
            this.checkBox_ResourcePath.Size = new Size(84, 16);
            this.checkBox_ResourcePath.TabIndex = 0;
            this.checkBox_ResourcePath.Text = "资源名过滤";
            this.checkBox_ResourcePath.UseVisualStyleBackColor = true;
            // checkBox_ObjectName
            this.checkBox_ObjectName.AutoSize = true;
            this.checkBox_ObjectName.ForeColor = Color.Silver;
            this.checkBox_ObjectName.Location = new Point(18, 181);
            this.checkBox_ObjectName.Name = "checkBox_ObjectName";
            this.checkBox_ObjectName.Size = new Size(84, 16);
            this.checkBox_ObjectName.TabIndex = 0;
            this.checkBox_ObjectName.Text = "对象名过滤";
            this.checkBox_ObjectName.UseVisualStyleBackColor = true;
            // checkBox_CurGroup
            this.checkBox_CurGroup.AutoSize = true;
            this.checkBox_CurGroup.ForeColor = Color.Silver;
            this.checkBox_CurGroup.Location = new Point(18, 216);
            this.checkBox_CurGroup.Name = "checkBox_CurGroup";
            this.checkBox_CurGroup.Size = new Size(96, 16);
            this.checkBox_CurGroup.TabIndex = 0;
            this.checkBox_CurGroup.Text = "范围仅当前组";
            this.checkBox_CurGroup.UseVisualStyleBackColor = true;
            // checkBox_NonCharactor
            this.checkBox_NonCharactor.AutoSize = true;
            this.checkBox_NonCharactor.ForeColor = Color.Silver;
            this.checkBox_NonCharactor.Location = new Point(72, 105);
            this.checkBox_NonCharactor.Name = "checkBox_NonCharactor";
            this.checkBox_NonCharactor.Size = new Size(72, 16);
            this.checkBox_NonCharactor.TabIndex = 0;
            this.checkBox_NonCharactor.Text = "场景物件";
            this.checkBox_NonCharactor.UseVisualStyleBackColor = true;
            this.checkBox_NonCharactor.CheckedChanged += new System.EventHandler(this.checkBox_NonCharactor_CheckedChanged);
            // SelectionToolForm
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new Size(373, 289);
            this.Controls.Add(this.textBox_ObjectName);
            this.Controls.Add(this.textBox_ResourcePath);
            this.Controls.Add(this.button_Select);
            this.Controls.Add(this.groupBox_ObjectType);
            this.Controls.Add(this.checkBox_CurGroup);
            this.Controls.Add(this.checkBox_ObjectName);
            this.Controls.Add(this.checkBox_ResourcePath);
            this.Controls.Add(this.checkBox_NonCharactor);
            this.Controls.Add(this.checkBox_IsCharactor);
            this.Name = "SelectionToolForm";
            this.Text = "SelectionToolForm";
            this.FormClosing += new FormClosingEventHandler(this.SelectionToolForm_FormClosing);
            this.Shown += new System.EventHandler(this.SelectionToolForm_Shown);
            this.groupBox_ObjectType.ResumeLayout(false);
            this.groupBox_ObjectType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
