/*
 * Builds an editable property tree for the frame keys that one action has at one selected frame,
 * and writes edits made in the property grid back into those keys. ProcessFrameKeyAttribute walks
 * the action's timelines and returns a root node with one child per vector or colour timeline,
 * which holds value attributes plus a LineType attribute. Every value attribute carries a
 * CustomAniFrameKeyParam in UserData naming the keys it edits. After AttachPropertyEvent registers
 * the handlers with the CustomClassAttribute, grid changes, the custom editor and the colour
 * picker all go through SetFrameKeyTimeLineAttribute, which updates the keys and asks
 * PlotDataManager to refresh every view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using MovieEditor.Property;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.Properties;
using CurveDataEditControlLib.Utils;
using EditorControl;
using System.Collections.Generic;
using System.Drawing;

namespace MovieEditor
{
    public class CustomPropertyTreePropertyBag
    {
       /// <summary>
       /// Source of the property-to-node lookup used by every handler, and the object the handlers
       /// are attached to and detached from.
       /// </summary>
       CustomClassAttribute m_customAttribute;
       Hashtable m_eventTable;
       /// <summary>
       /// Category given to every attribute this class builds, so the grid groups all frame-key
       /// rows together.
       /// </summary>
       const string m_cstrFrameKeyCategory = "Frame Key Attribute";

       public CustomPropertyTreePropertyBag(CustomClassAttribute customAttribute)
        {
            m_customAttribute = customAttribute;
        }

        /// <summary>
        /// Built lazily and then kept, so AttachPropertyEvent and DetachPropertyEvent hand over the
        /// same table and the same delegate instances.
        /// </summary>
        private Hashtable ListenEvent
        {
            get
            {
                if (m_eventTable == null)
                {
                    m_eventTable = new Hashtable();
                    // Each entry maps a handler-kind name to the delegate for it. The grid-facing
                    // work is done by the after-change, custom-editor and colour-picker paths.
                    m_eventTable["PropertyChangeEventHandler"] = new CustomClass.PropertyChangeEventHandler(BeforePropertyChangedEvent);
                    m_eventTable["PropertyAfterChangeEventHandler"] = new CustomClass.PropertyAfterChangeEventHandler(AfterPropertyChangedEvent);
                    m_eventTable["CustomEditValueEventHandler"] = new CustomClass.CustomEditValueEventHandler(OnCustomEditorEditValueEvent);
                    m_eventTable["TreeValueEventHandler"] = new CustomClass.TreeValueEventHandler(OnGetTreeValueEvent);
                }
                return m_eventTable;
            }
        }

        public void AttachPropertyEvent()
        {
            m_customAttribute.AttachCustomEvent(ListenEvent);
        }

        public void DetachPropertyEvent()
        {
            m_customAttribute.DetachCustomEvent(ListenEvent);
        }

        /// <summary>
        /// Returns null when the action is unknown or when the selection does not hold exactly one
        /// key index, so empty and multiple selections both produce no tree. Otherwise it returns a
        /// root with no parent, which may have no children if no timeline has keys at the frame.
        /// </summary>
        public KBaseAttributeNode ProcessFrameKeyAttribute(uint uActionID, List<uint> lstSelectedFrameKeyIndex)
        {
            KAction pAction = PlotDataManager.Instance.GetAction(uActionID);
            if (pAction == null)
            {
                return null;
            }
            if (lstSelectedFrameKeyIndex.Count == 0)
            {
                return null;
            }
            if (lstSelectedFrameKeyIndex.Count != 1)
            {
                return null;
            }
            KBaseAttributeNode parentNode = new KBaseAttributeNode(null);
            // Timelines of any type other than the four vector sizes and Color are skipped by the
            // switch's default branch. For example, EM_XYZ reads three sub-lines labelled X, Y and
            // Z.
            foreach (KeyValuePair<EnumPropertyType, KTimeLineBase> timelines in pAction.GetTimeLines(true))
            {
                KTimeLineBase timeline = timelines.Value;
                string strName = timeline.Name;
                // The selected index is used as a frame number when looking up keys on each
                // sub-line.
                int keyFrame = (int)lstSelectedFrameKeyIndex[0];
                int nVecSize = 0;
                bool bColorType = false;
                switch (timeline.TimeLineType)
                {
                    case EM_TimeLineType.EM_X:
                        nVecSize = 1;
                        break;
                    case EM_TimeLineType.EM_XY:
                        nVecSize = 2;
                        break;
                    case EM_TimeLineType.EM_XYZ:
                        nVecSize = 3;
                        break;
                    case EM_TimeLineType.EM_XYZW:
                        nVecSize = 4;
                        break;
                    case EM_TimeLineType.EM_Color:
                        bColorType = true;
                        break;
                    default:
                        continue;
                }
                if (timeline.TimeLines.Count == 0)
                {
                    continue;
                }
                // Grouping node named after the timeline. It holds no value of its own
                // (EVT_NoType, 0), and its children are the editable rows.
                KAttribute attrsTimeLine = new KAttribute(EnumValueType.EVT_NoType, 0);
                attrsTimeLine.Name = strName;
                attrsTimeLine.Category = m_cstrFrameKeyCategory;

                KBaseAttributeNode timeLineAttrNode = new KBaseAttributeNode(parentNode);
                timeLineAttrNode.Data = attrsTimeLine;

                // Filled by the helpers with every key found at the frame, in component order. It
                // later becomes the target of the LineType row.
                List<KFrameKey> listFrameKey = new List<KFrameKey>();
                if (!bColorType)
                {
                    ProcessFrameKeyVectorTypeAttribute(timeLineAttrNode, nVecSize, keyFrame, uActionID, timeline, ref listFrameKey);
                }
                else
                {
                    ProcessFrameKeyColorTypeAttribute(timeLineAttrNode, keyFrame, uActionID, timeline, ref listFrameKey);
                }
                // When no component has a key at this frame, the empty group is taken off the root
                // so the grid shows no bare header.
                if (timeLineAttrNode.ChildList.Count == 0)
                {
                    parentNode.RemoveChild(timeLineAttrNode);
                    continue;
                }
                
                //lineType
                if (listFrameKey.Count == 0)
                {
                    continue;
                }
                // The LineType row shows the line type of the first key found, but an edit to it
                // is applied to every key in listFrameKey.
                KFrameKey frameKey = listFrameKey[0];
                ProcessFrameKeyTimelineTypeAttribute(timeLineAttrNode, frameKey.lineType, uActionID, timeline, listFrameKey);
            }
            return parentNode;
        }

        private void ProcessFrameKeyVectorTypeAttribute(KBaseAttributeNode parentNode, int nVecSize, int nKeyFrame, uint uActionID, KTimeLineBase timelines, ref List<KFrameKey> listFrameKey)
        {
            string[] cstrArr = new string[4] {"X", "Y", "Z", "W"};
            for (int index = 0; index < nVecSize; index++)
            {
                KFrameKey frameKey = timelines.TimeLines[index].GetFrameKeyByFrame(nKeyFrame);
                if (frameKey == null)
                {
                    continue;
                }
                listFrameKey.Add(frameKey);


                // Each slider edits exactly one key. The single-key constructor wraps it in a
                // one-element list.
                CustomAniFrameKeyParam param = new CustomAniFrameKeyParam(CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_Float, uActionID, frameKey, timelines);
                EditorInfoSlider editorInfo = new EditorInfoSlider();
                // The range of plus or minus one million with three decimals allows almost any key
                // value to be typed in.
                editorInfo.fMinimum = -1e6f;
                editorInfo.fMaximum = 1e6f;
                editorInfo.fStep = 1;
                editorInfo.nDecimals = 3;
                editorInfo.bFloatSupport = true;
                KAttribute attrValue = new KAttribute(EnumValueType.EVT_Float, (float)frameKey.Y);
                attrValue.Name = cstrArr[index];
                attrValue.Category = m_cstrFrameKeyCategory;
                attrValue.UserData = param;
                attrValue.EditorInfo = editorInfo;

                KBaseAttributeNode framekeyAttrNode = new KBaseAttributeNode(parentNode);
                framekeyAttrNode.Data = attrValue;
            }
        }

        /// <summary>
        /// Needs exactly four sub-lines in R, G, B, A order; any other count adds nothing. When all
        /// four channels have a key at the frame, one colour row is shown. Otherwise each channel
        /// that has a key gets its own 0 to 255 slider.
        /// </summary>
        private void ProcessFrameKeyColorTypeAttribute(KBaseAttributeNode parentNode, int nKeyFrame, uint uActionID, KTimeLineBase timelines, ref List<KFrameKey> listFrameKey)
        {
            string[] cstrArr = new string[4] { "R", "G", "B", "A" };
            // The defaults are only read if all four keys exist, and in that case each one is
            // overwritten, so they never reach the colour.
            byte[] colorValue = new byte[4] { 255,255,255,255 };
            if (timelines.TimeLineCount != 4)
            {
                return;
            }
            bool bSameColor = true;
            for (int index = 0; index < 4; index++)
            {
                KFrameKey frameKey = timelines.TimeLines[index].GetFrameKeyByFrame(nKeyFrame);
                if (frameKey == null)
                {
                    bSameColor = false;
                    continue;
                }
                listFrameKey.Add(frameKey);
                // The float key value is cast straight to a byte, so a value such as 200.7 becomes
                // 200.
                colorValue[index] = (byte)frameKey.Y;
            }
            if (bSameColor)
            {
                // The array is in R, G, B, A order, while FromArgb takes alpha first. For example,
                // keys 10, 20, 30, 128 give A=128, R=10, G=20, B=30.
                Color newColor = Color.FromArgb(colorValue[3], colorValue[0], colorValue[1], colorValue[2]);
                // The list here holds exactly four keys in R, G, B, A order, which the CVT_Color
                // branch of SetFrameKeyTimeLineAttribute relies on when it writes the channels
                // back by index.
                CustomAniFrameKeyParam param = new CustomAniFrameKeyParam(CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_Color, uActionID, listFrameKey, timelines);
                KAttribute attrValue = new KAttribute(EnumValueType.EVT_Color, newColor);
                attrValue.Name = timelines.Name;
                attrValue.Category = m_cstrFrameKeyCategory;
                attrValue.UserData = param;

                KBaseAttributeNode framekeyAttrNode = new KBaseAttributeNode(parentNode);
                framekeyAttrNode.Data = attrValue;
            }
            else
            {
                // Keys are looked up again because listFrameKey no longer shows which channel each
                // key came from once a channel is missing.
                for (int index = 0; index < 4; index++)
                {
                    KFrameKey frameKey = timelines.TimeLines[index].GetFrameKeyByFrame(nKeyFrame);
                    if (frameKey == null)
                    {
                        continue;
                    }

                    CustomAniFrameKeyParam param = new CustomAniFrameKeyParam(CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_Float, uActionID, frameKey, timelines);
                    EditorInfoSlider editorInfo = new EditorInfoSlider();
                    editorInfo.fMinimum = 0;
                    editorInfo.fMaximum = 255;
                    editorInfo.fStep = 1;
                    KAttribute attrValue = new KAttribute(EnumValueType.EVT_Float, (float)frameKey.Y);
                    attrValue.Name = cstrArr[index];
                    attrValue.Category = m_cstrFrameKeyCategory;
                    attrValue.UserData = param;
                    attrValue.EditorInfo = editorInfo;

                    KBaseAttributeNode framekeyAttrNode = new KBaseAttributeNode(parentNode);
                    framekeyAttrNode.Data = attrValue;
                }
            }
        }

        /// <summary>
        /// Builds a combo box whose labels are the LineType names and whose values are the matching
        /// enum integers stored as floats. For example, a member with value 2 is offered as 2.0f.
        /// The initial value is the line type passed in.
        /// </summary>
        private void ProcessFrameKeyTimelineTypeAttribute(KBaseAttributeNode parentNode, LineType lineType, uint uActionID, KTimeLineBase timelines, List<KFrameKey> listFrameKey)
        {
            string[] lineTypeArr = Enum.GetNames(typeof(LineType));
            object[] objValueArr = new object[lineTypeArr.Length];

            for (int index = 0; index < lineTypeArr.Length; ++index)
            {
                // Parsing each name back gives its numeric value in the same order as the names,
                // so labels and values line up by index.
                LineType line = (LineType)Enum.Parse(typeof(LineType), lineTypeArr[index]);
                objValueArr[index] = (float)(int)line;
            }

            // The multi-key parameter makes a line-type edit apply to every key gathered for this
            // timeline, not just the first one.
            CustomAniFrameKeyParam param = new CustomAniFrameKeyParam(CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_LineType, uActionID, listFrameKey, timelines);

            EditorInfoComboBox editorInfo = new EditorInfoComboBox();
            editorInfo.objValueArr = objValueArr;
            editorInfo.strKeyArr = lineTypeArr;
            KAttribute attrValue = new KAttribute(EnumValueType.EVT_StringArr, (int)lineType);
            attrValue.Name = "LineType";
            attrValue.Category = m_cstrFrameKeyCategory;
            attrValue.EditorInfo = editorInfo;
            attrValue.UserData = param;

            KBaseAttributeNode framekeyAttrNode = new KBaseAttributeNode(parentNode);
            framekeyAttrNode.Data = attrValue;
        }

        /// <summary>
        /// Applies one edited value to the keys named by param, then broadcasts AniFrameKeyModified
        /// so all views redraw. It returns false without touching anything when param, value,
        /// timeline or key list is missing, when the list is empty, or when the type is CVT_None.
        /// Otherwise it returns true.
        /// </summary>
        private bool SetFrameKeyTimeLineAttribute(CustomAniFrameKeyParam param, object objValue)
        {
            if (param == null || objValue == null)
            {
                return false;
            }
            if (param.m_timeline == null)
            {
                return false;
            }
            if (param.m_listFrameKey == null || param.m_listFrameKey.Count == 0)
            {
                return false;
            }
            if (param.m_eValueType == CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_None)
            {
                return false;
            }

            switch (param.m_eValueType)
            {
                case CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_Float:
                    foreach (KFrameKey frameKey in param.m_listFrameKey)
                    {
                        // The value is unboxed as float, so it must arrive as a boxed float. For a
                        // slider parameter the list holds a single key.
                        frameKey.Y = (float)objValue;
                    }
                    break;
                case CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_Color:
                    {
                        // Channels are written by position, R into key 0 through A into key 3,
                        // matching the order in which ProcessFrameKeyColorTypeAttribute collected
                        // them.
                        Color value = (Color)objValue;
                        param.m_listFrameKey[0].Y = value.R;
                        param.m_listFrameKey[1].Y = value.G;
                        param.m_listFrameKey[2].Y = value.B;
                        param.m_listFrameKey[3].Y = value.A;
                    }
                    break;
                case CustomAniFrameKeyParam.CustomAniFrameKeyValueType.CVT_LineType:
                    {
                        float fValue = 0;
                        // The combo box may report either its float value or text. If the text
                        // does not parse, TryParse leaves fValue at 0, so the keys get the
                        // LineType with value 0.
                        if (objValue is float)
                        {
                            fValue = (float)objValue;
                        }
                        if (objValue is string)
                        {
                            float.TryParse((string)objValue, out fValue);
                        }

                        foreach (KFrameKey frameKey in param.m_listFrameKey)
                        {
                            frameKey.lineType = (LineType)(int)fValue;
                        }
                        break;
                    }
            }

            // The broadcast carries this instance as sender along with the timeline and its edited
            // keys.
            PlotEventArg arg = new PlotEventArg(ViewEventId.AniFrameKeyModified, param.m_timeline, param.m_listFrameKey);
            PlotDataManager.Instance.UpdateAllView(this, arg);
            return true;
        }

        /// <summary>
        /// No work is done before a change; values are committed in AfterPropertyChangedEvent.
        /// </summary>
        private void BeforePropertyChangedEvent(CustomProperty sender, PropertyChangeEventArgs e)
        {

        }

        /// <summary>
        /// Commits a grid edit. The node's stored data and the property's shown value are only
        /// updated when the keys accepted the value, so grid, node and keys stay in step.
        /// </summary>
        void AfterPropertyChangedEvent(CustomProperty sender, PropertyAfterChangeEventArgs e)
        {
            // A property with no matching node means the tree and the grid have drifted apart. The
            // user is told and nothing is changed.
            KBaseAttributeNode attributeNode = m_customAttribute.FindAttributeNodeFromProperty(sender);
            if (attributeNode == null)
            {
                System.Windows.Forms.MessageBox.Show("CustomPropertyTreePropertyBag.无法找到对应的属性关系");
                return;
            }
            if (!EnableAttributeNode(attributeNode))
            { 
                return;
            }

            CustomAniFrameKeyParam keyAttr = attributeNode.Data.UserData as CustomAniFrameKeyParam;
            if (keyAttr == null)
            {
                return;
            }
            if (SetFrameKeyTimeLineAttribute(keyAttr, e.value))
            {
                attributeNode.Data.SetData(attributeNode.Data.DataType, e.value);
                sender.Value = e.value;
            }
        }

        /// <summary>
        /// Handles the custom editor button. Colour rows go through the picker dialog and return
        /// the chosen colour. Other rows commit e.value the same way as an after-change edit and
        /// return null.
        /// </summary>
        object OnCustomEditorEditValueEvent(CustomProperty sender, CustomEditorEventArgs e)
        {
            KBaseAttributeNode attributeNode = m_customAttribute.FindAttributeNodeFromProperty(sender);
            if (attributeNode == null)
            {
                System.Windows.Forms.MessageBox.Show("CustomPropertyTreePropertyBag.无法找到对应的属性关系");
                return null;
            }
            if (!EnableAttributeNode(attributeNode))
            {
                return null;
            }

            // Colour properties open the picker dialog. The keys are updated live through
            // ColorPickerColorChangeEvent, and the returned colour is passed back to the caller.
            // If the dialog is cancelled, the original colour is returned and written back to
            // the keys.
            if (EnumValueType.EVT_Color == attributeNode.Data.DataType)
            {
                Color value = (Color)attributeNode.Data.Data;
                using (ColorPickerDialog dialog = new ColorPickerDialog(value))
                {
                    // The Tag carries the node so ColorPickerColorChangeEvent can find which keys
                    // to update while the dialog is open.
                    dialog.colorNew = value;
                    dialog.colorOld = value;
                    dialog.updateValue();
                    dialog.Tag = attributeNode;
                    dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(ColorPickerColorChangeEvent);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        value = dialog.colorNew;
                    }
                    else
                    {
                        CustomAniFrameKeyParam colorParam = attributeNode.Data.UserData as CustomAniFrameKeyParam;
                        if (colorParam != null)
                        {
                            // The live updates may already have changed the keys, so on cancel the
                            // colour from before the dialog is written back.
                            SetFrameKeyTimeLineAttribute(colorParam, value);
                        }
                    }

                    return value;
                }
            }

            // Non-colour rows use the same validate-then-commit steps as
            // AfterPropertyChangedEvent.
            CustomAniFrameKeyParam keyAttr = attributeNode.Data.UserData as CustomAniFrameKeyParam;
            if (keyAttr == null)
            {
                return null;
            }
            if (SetFrameKeyTimeLineAttribute(keyAttr, e.value))
            {
                attributeNode.Data.SetData(attributeNode.Data.DataType, e.value);
                sender.Value = e.value;
            }
            return null;
        }
        /// <summary>
        /// No tree values are supplied; the handler always returns null.
        /// </summary>
        object OnGetTreeValueEvent(CustomClass sender, TreeValueEventArgs e)
        {
            return null;
        }

        /// <summary>
        /// Called while the user moves through colours in the picker. Each new colour is written to
        /// the keys at once, so the views follow the preview before the dialog closes.
        /// </summary>
        void ColorPickerColorChangeEvent(object sender, ColorChangeEventArgs e)
        {
            // The node comes from the Tag that OnCustomEditorEditValueEvent set on the dialog. Any
            // other Tag makes this a no-op.
            KBaseAttributeNode attributeNode = e.Tag as KBaseAttributeNode;
            if (attributeNode == null)
            {
                return;
            }
            if (!EnableAttributeNode(attributeNode))
            {
                return;
            }

            CustomAniFrameKeyParam keyAttr = attributeNode.Data.UserData as CustomAniFrameKeyParam;
            if (keyAttr != null)
            {
                SetFrameKeyTimeLineAttribute(keyAttr, e.NewColor);
            }
        }

        /// <summary>
        /// Checks that a node has both an attribute and bound UserData, telling the user which part
        /// is missing. Callers must rule out a null node first, since it is dereferenced directly.
        /// </summary>
        private bool EnableAttributeNode(KBaseAttributeNode attrNode)
        {
            if (attrNode.Data == null)
            {
                System.Windows.Forms.MessageBox.Show("CustomPropertyTreePropertyBag.属性值为空");
                return false;
            }
            if (attrNode.Data.UserData == null)
            {
                System.Windows.Forms.MessageBox.Show("CustomPropertyTreePropertyBag.无绑定的数据");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Binding stored in an attribute's UserData. It names the action, the keys to change,
        /// their timeline and how the edited value is to be read.
        /// </summary>
        class CustomAniFrameKeyParam
        {
            public enum CustomAniFrameKeyValueType
            {
                /// <summary>
                /// No row is built with CVT_None; SetFrameKeyTimeLineAttribute refuses it.
                /// </summary>
                CVT_None,
                CVT_Float,
                CVT_Color,
                CVT_LineType
            };
            public uint m_uActionID;
            /// <summary>
            /// One key for a slider row, four in R, G, B, A order for a colour row, or all keys
            /// gathered for the timeline for a LineType row.
            /// </summary>
            public List<KFrameKey> m_listFrameKey;
            public KTimeLineBase m_timeline;
            public CustomAniFrameKeyValueType m_eValueType;

            /// <summary>
            /// Convenience form for a single key; the key is wrapped in a new one-element list.
            /// </summary>
            public CustomAniFrameKeyParam(CustomAniFrameKeyValueType eValueType, uint uActionid, KFrameKey frameKey, KTimeLineBase timeLine)
            {
                List<KFrameKey> listFrameKey = new List<KFrameKey>();
                listFrameKey.Add(frameKey);
                SetParam(eValueType, uActionid, listFrameKey, timeLine);
            }
            public CustomAniFrameKeyParam(CustomAniFrameKeyValueType eValueType, uint uActionid, List<KFrameKey> listframeKey, KTimeLineBase timeLine)
            {
                SetParam(eValueType, uActionid, listframeKey, timeLine);
            }
            /// <summary>
            /// Stores the list reference as given, so the keys gathered while building the tree are
            /// the same objects that edits later change.
            /// </summary>
            public void SetParam(CustomAniFrameKeyValueType eValueType, uint uActionid, List<KFrameKey> listframeKey, KTimeLineBase timeLine)
            {
                m_eValueType = eValueType;
                m_uActionID = uActionid;
                m_listFrameKey = listframeKey;
                m_timeline = timeLine;
            }
        }
    }
}
