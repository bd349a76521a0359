/*
 * Connects a property grid's edit events to attribute nodes. A lazily built table of handlers is
 * handed to the CustomClassAttribute through AttachPropertyEvent. After that, each edit is mapped
 * back to its KBaseAttributeNode and pushed through GARLATIXAttributeOperator.Instance. Local data
 * is committed only when that push succeeds. Colour values open a picker dialog, and its live
 * changes are sent to the operator while the dialog is still open.
 */
using System.Drawing.Design;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public class GARLATIXAttributePropertyBag
    {
        /// <summary>
        /// Set once in the constructor; it finds nodes for grid properties and receives the handler
        /// table.
        /// </summary>
        private CustomClassAttribute m_customAttribute;
        /// <summary>
        /// Stays null until ListenEvent is first read.
        /// </summary>
        private Hashtable m_eventTable = null;
        public GARLATIXAttributePropertyBag(CustomClassAttribute customAttribute)
        {
            m_customAttribute = customAttribute;
        }
        private Hashtable ListenEvent
        {
            get
            {
                // Built only once and then cached, so repeated AttachPropertyEvent calls hand over
                // the same table and delegate instances.
                if (m_eventTable == null)
                {
                    m_eventTable = new Hashtable();
                    // Keys are the delegate type names as strings, and each value is a delegate
                    // bound to this instance.
                    m_eventTable["PropertyChangeEventHandler"] = new MovieEditor.Property.CustomClass.PropertyChangeEventHandler(this.BeforePropertyChangedEvent);
                    m_eventTable["PropertyAfterChangeEventHandler"] = new MovieEditor.Property.CustomClass.PropertyAfterChangeEventHandler(this.AfterPropertyChangedEvent);
                    m_eventTable["CustomEditValueEventHandler"] = new MovieEditor.Property.CustomClass.CustomEditValueEventHandler(this.OnCustomEditorEditValueEvent);
                    m_eventTable["TreeValueEventHandler"] = new MovieEditor.Property.CustomClass.TreeValueEventHandler(this.OnGetTreeValueEvent);
                }
                return m_eventTable;
            }
        }
        public void AttachPropertyEvent()
        {
            m_customAttribute.AttachCustomEvent(ListenEvent);
        }
        public bool SetRCAttribute(KBaseAttributeNode attrNode, object objValue)
        {
            // On rejection the message is shown here, and false is returned so callers can skip
            // their local commit.
            if (!GARLATIXAttributeOperator.Instance.SetRCAttribute(attrNode,objValue))
            {
                string strInfo = "GARLATIXAttributePanel.SetRCAttribute 参数识别失败，设置失败;";
                MessageBox.Show(strInfo);
                return false;
            }
            return true;
        }
        //参数被编辑之前
        private void BeforePropertyChangedEvent(MovieEditor.Property.CustomProperty sender, MovieEditor.Property.PropertyChangeEventArgs e)
        {
        }
        //参数被编辑之后
        private void AfterPropertyChangedEvent(MovieEditor.Property.CustomProperty sender, MovieEditor.Property.PropertyAfterChangeEventArgs e)
        {
            // If the property has no node, or the node has no Data, the edit is dropped with a
            // message and nothing is changed.
            KBaseAttributeNode node = m_customAttribute.FindAttributeNodeFromProperty(sender);
            if (node == null)
            {
                string strInfo = "GARLATIXAttributePanel.无法找到对应的属性关系";
                MessageBox.Show(strInfo);
                return;
            }
            if (node.Data == null)
            {
                string strInfo = "GARLATIXAttributePanel.属性值为空";
                MessageBox.Show(strInfo);
                return;
            }
            // The operator is updated first. Only on success do the node data and then
            // sender.Value take the new value, so a rejected edit leaves both as they were.
            if(SetRCAttribute(node, e.value))
            {
                KAttribute attrData = node.Data;
                // The node keeps its existing DataType; only the stored value is replaced.
                attrData.SetData(attrData.DataType, e.value);
                sender.Value = e.value;
            }
            
        }
        //扩展编辑器
        private object OnCustomEditorEditValueEvent(MovieEditor.Property.CustomProperty sender, MovieEditor.Property.CustomEditorEventArgs e)
        {
            KBaseAttributeNode node = m_customAttribute.FindAttributeNodeFromProperty(sender);
            if (node == null)
            {
                string strInfo = "GARLATIXAttributePanel.无法找到对应的属性关系";
                MessageBox.Show(strInfo);
                return null;
            }
            if (node.Data == null)
            {
                string strInfo = "GARLATIXAttributePanel.属性值为空";
                MessageBox.Show(strInfo);
                return null;
            }
            if (EnumValueType.EVT_Color == node.Data.DataType)
            {
                // This cast requires an EVT_Color node to hold a Color in Data; any other content
                // throws InvalidCastException.
                Color colorNew = (Color)node.Data.Data;
                EditorControl.ColorPickerDialog dlg = new EditorControl.ColorPickerDialog(colorNew);
                dlg.colorNew = colorNew;
                dlg.colorOld = colorNew;
                dlg.updateValue();
                // Tag carries the node so ColorPickerColorChangeEvent can recover it from e.Tag.
                dlg.Tag = node;
                dlg.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(ColorPickerColorChangeEvent);
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    colorNew = dlg.colorNew;
                }
                else
                {
                    // Every dialog result other than OK is treated as a cancel here.
                    SetRCAttribute(node, colorNew);
                }
                // On cancel this returns the colour that was current when the picker opened,
                // and that colour is sent back to the scene in place of any live changes.
                return colorNew;
            }
            // For any non-colour type, e.value is pushed as is and null is returned whether or not
            // the push succeeded.
            if (!SetRCAttribute(node, e.value))
            {
                string strInfo = "GARLATIXAttributePanel.OnCustomEditorEditValueEvent error";
                MessageBox.Show(strInfo);
            }
            return null;
        }
        //点击某级时通过传的参数获取可选参数,注意：先确定能返回的范围，再去处理，否则处理一些范围外的返回值
        private object OnGetTreeValueEvent(MovieEditor.Property.CustomClass sender, MovieEditor.Property.TreeValueEventArgs e)
        {
            return null;
        }

        private void ColorPickerColorChangeEvent(object sender, EditorControl.ColorChangeEventArgs e)
        {
            // Anything in e.Tag other than a KBaseAttributeNode is ignored silently.
            KBaseAttributeNode node = e.Tag as KBaseAttributeNode;
            if (node == null)
            {
                return;
            }
            // Runs for each live change while the dialog is open, so every intermediate colour
            // reaches the operator before OK or cancel is chosen.
            if (!SetRCAttribute(node, e.NewColor))
            {
                string strInfo = "GARLATIXAttributePanel.ColorPickerColorChangeEvent error";
                MessageBox.Show(strInfo);
            }
        }
    }
}
