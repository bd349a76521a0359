/*
 * Modal dialog that shows the current RC effect's attribute tree read-only and lets the user pick
 * one attribute to keyframe. On construction it fetches the tree from the
 * GARLATIXAttributeOperator singleton, marks every node non-editable and attaches it to a
 * CustomPropertyView. Select checks the grid's selected item and maps its value type to an
 * EnumPropertyType. It then lifts a vector component leaf to its parent, stores the node as
 * current and in a list, and closes with OK. Callers read results afterwards through the getters,
 * which rely on a successful Select; the index-based getters read from the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

using MovieEditor.DataLayer;
using MovieEditor.Property;

namespace MovieEditor
{
    public class RCAttributeActionSelectedDialog : Form
    {
        private CustomPropertyView m_propertyView = null;
        /// <summary>
        /// Set only by a successful Select.
        /// </summary>
        private KBaseAttributeNode m_currSelectNode = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonCancel;

        public RCAttributeActionSelectedDialog()
        {
            InitializeComponent();

            InitCustomPropertyView();
            SetUpRCAttribute();
        }

        /// <summary>
        /// Reads the operator's current effect, not anything stored in the dialog.
        /// </summary>
        public string GetRCEffectName()
        {
            return GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();
        }

        /// <summary>
        /// Looks up the property name from the sign index in the node's user data. Any exception,
        /// such as no node having been selected, shows a message box and returns an empty string.
        /// </summary>
        public string GetRCAttributeName()
        {
            try
            {
                KAttribute attr = m_currSelectNode.Data;
                GARLATIXAttributeOperator.GARLATIXUserData attrUserData = attr.UserData as GARLATIXAttributeOperator.GARLATIXUserData;

                return GARLATIXAttributeOperator.Instance.GetRCEffectPropertyNameByIndex(attrUserData.m_nSignIndex);
            }
            catch(Exception e)
            {
                string strMsg = "RCAttributeActionSelectedDialog.GetRCAttributeName " + e.Message;
                MessageBox.Show(strMsg);
            }

            return string.Empty;
        }

        /// <summary>
        /// m_currSelectNode stays null until Select succeeds. The UserData is assumed to be
        /// GARLATIXUserData.
        /// </summary>
        public int GetRCAttributeIndex()
        {
            KAttribute attr = m_currSelectNode.Data;
            GARLATIXAttributeOperator.GARLATIXUserData attrUserData = attr.UserData as GARLATIXAttributeOperator.GARLATIXUserData;

            return attrUserData.m_nSignIndex;
        }

        /// <summary>
        /// Returns the EnumPropertyType as an int, which is EPT_IllEgalType when the user data is
        /// missing or its type is unmapped.
        /// </summary>
        public int GetRCAttributePropertyType()
        {
            return (int)GetRCAttributePropertyType(m_currSelectNode.Data);
        }

        // The grid picks one item per Select, so a multi-selection run also returns one property.
        public bool SingleSelectionMode { get; set; }
        /// <summary>
        /// Each successful Select appends here and nothing in this class removes entries. The
        /// indexed getters expect 0 &lt;= nIndex &lt; GetSelectionCount().
        /// </summary>
        private List<KBaseAttributeNode> m_listSelectNode = new List<KBaseAttributeNode>();
        public int GetSelectionCount()
        {
            return m_listSelectNode.Count;
        }
        /// <summary>
        /// Shared by the indexed getters to reach the GARLATIXUserData of the nIndex-th selected
        /// node.
        /// </summary>
        private GARLATIXAttributeOperator.GARLATIXUserData GetSelectedUserData(int nIndex)
        {
            return m_listSelectNode[nIndex].Data.UserData as GARLATIXAttributeOperator.GARLATIXUserData;
        }
        public int GetSelectedRCAttributeIndex(int nIndex)
        {
            return GetSelectedUserData(nIndex).m_nSignIndex;
        }
        public int GetSelectedRCAttributePropertyType(int nIndex)
        {
            return (int)GetRCAttributePropertyType(m_listSelectNode[nIndex].Data);
        }
        /// <summary>
        /// Decided by the operator from the stored value type m_rvt.
        /// </summary>
        public bool IsColorSelectedRCAttributeProperty(int nIndex)
        {
            return GARLATIXAttributeOperator.Instance.IsRCValueEditorTypeColor(GetSelectedUserData(nIndex).m_rvt);
        }
        public string GetSelectedRCAttributeName(int nIndex)
        {
            return GARLATIXAttributeOperator.Instance.GetRCEffectPropertyNameByIndex(GetSelectedUserData(nIndex).m_nSignIndex);
        }
        public string GetRCEffectGuid()
        {
            return GARLATIXAttributeOperator.Instance.GetCurrentRCEffectGuid();
        }

        private void InitCustomPropertyView()
        {
            m_propertyView = new CustomPropertyView();
            m_propertyView.Dock = DockStyle.Fill;
            m_propertyView.Show();

            panel1.Controls.Add(m_propertyView);
        }

        /// <summary>
        /// Nodes are made non-editable before attaching, so the grid can only be used to choose an
        /// attribute, not to change it.
        /// </summary>
        private void SetUpRCAttribute()
        {
            if (m_propertyView == null)
            {
                return;
            }

            KBaseAttributeNode node = GARLATIXAttributeOperator.Instance.GetRCAttributeDataNode();
            if (node != null)
            {
                SetCustomPropertyEnable(node, false);
                m_propertyView.AttachCustomAttributte(node);
            }
        }

        /// <summary>
        /// Recurses over the whole tree. A node with null Data is skipped, but its children are
        /// still visited.
        /// </summary>
        private void SetCustomPropertyEnable(KBaseAttributeNode attrNodeParent, bool bEnable)
        {
            KAttribute attr = attrNodeParent.Data;
            if (attr != null)
            {
                attr.Editable = bEnable;
            }

            foreach (KBaseAttributeNode attrNode in attrNodeParent.ChildList)
            {
                SetCustomPropertyEnable(attrNode, bEnable);
            }
        }

        // 根据KRCAttributeOperator.GARLATIXUserData的信息还原对应的EnumPropertyType
        private EnumPropertyType GetRCAttributePropertyType(KAttribute attr)
        {
            GARLATIXAttributeOperator.GARLATIXUserData attrUserData = attr.UserData as GARLATIXAttributeOperator.GARLATIXUserData;
            if (attrUserData == null)
            {
                return EnumPropertyType.EPT_IllEgalType;
            }

            // Bool shares the F32 type, and colors share the vector type of the same width:
            // RVT_COLOR3 yields VECTOR3 and RVT_COLOR4 yields VECTOR4. Any other value type falls
            // to EPT_IllEgalType.
            switch (attrUserData.m_rvt)
            {
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_FLOAT:
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_BOOL:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_F32;
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR2:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2;
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR3:
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_COLOR3:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3;
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR4:
                case GARLATIXAttributeOperator.GARLATIXValueType.RVT_COLOR4:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4;

                default:
                    break;
            }

            return EnumPropertyType.EPT_IllEgalType;
        }

        /// <summary>
        /// Each check shows a message and keeps the dialog open. Only a node that passes all of
        /// them is stored and closes the dialog with OK.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.GridItem item = this.m_propertyView.PropertyGrid.SelectedGridItem;
            if (item == null)
            {
                string strTips = "请选择可调整的参数";
                MessageBox.Show(strTips);
                return;
            }

            CustomPropertyDescriptor cpd = item.PropertyDescriptor as CustomPropertyDescriptor;
            if (cpd == null)
            {
                string strTips = "错误的属性配置";
                MessageBox.Show(strTips);
                return;
            }

            // The grid property's Tag carries the attribute node it was built from.
            KBaseAttributeNode attrNode = cpd.Property.Tag as KBaseAttributeNode;
            if (attrNode == null)
            {
                string strTips = "没找到对应的属性项";
                MessageBox.Show(strTips);
                return;
            }

            EnumPropertyType ept = GetRCAttributePropertyType(attrNode.Data);
            // Nodes without GARLATIXUserData, or with a type that has no mapping, cannot be keyframed.
            if (attrNode.Data.UserData == null || ept == EnumPropertyType.EPT_IllEgalType)
            {
                string strTips = "属性不支持K帧";
                MessageBox.Show(strTips);
                return;
            }

            // 若是向量，则返回父节点
            GARLATIXAttributeOperator.GARLATIXUserData attrUserData = attrNode.Data.UserData as GARLATIXAttributeOperator.GARLATIXUserData;
            // A vector-typed node with no children is replaced by its parent. Colors, and vector
            // nodes that have children, are kept as picked.
            if (attrUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR2
                || attrUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR3
                || attrUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR4)
            {
                if (attrNode.ChildList.Count == 0)
                {
                    attrNode = attrNode.Parent;
                }
            }

            // The parent of a top-level node can be null.
            if (attrNode == null)
            {
                string strTips = "没找到对应的属性项";
                MessageBox.Show(strTips);
                return;
            }

            // The node becomes the current selection for the single-item getters and is also
            // appended for the indexed ones.
            m_currSelectNode = attrNode;
            m_listSelectNode.Add(attrNode);

            // Setting DialogResult tells a ShowDialog caller that a node was chosen.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the dialog closes only through Select or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 442);
            this.panel1.TabIndex = 0;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.Location = new System.Drawing.Point(76, 451);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(157, 451);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // RCAttributeActionSelectedDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 475);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.panel1);
            this.Name = "RCAttributeActionSelectedDialog";
            this.Text = "RCAttributeActionSelectedPanel";
            this.ResumeLayout(false);
        }
    }
}
