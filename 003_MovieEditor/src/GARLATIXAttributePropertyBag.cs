/*
 * Connects a CustomPropertyTree property grid to the engine through GARLATIXAttributeOperator.
 * Grid edits arrive through the handlers in ListenEvent; each one is pushed to the engine with
 * SetRCAttribute and, if history is enabled, announced as an RCAttributeValueChanged view event.
 * Undo and redo arrive from KHistoryManager, write the stored value back to the engine and then
 * re-read the whole grid from the engine. A separate command copies the current attribute value
 * flat across every frame key of the selected action's curves. The constructor hooks history only;
 * AttachPropertyEvent must be called before grid edits reach this class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.Property;
using MovieEditor.TimeLine;
using System.Windows.Forms;

namespace MovieEditor
{
    public class GARLATIXAttributePropertyBag
    {
        /// <summary>
        /// Caches the tree's root CustomClass, whose attribute nodes map grid properties back to
        /// engine attributes.
        /// </summary>
        public GARLATIXAttributePropertyBag(CustomPropertyTree customPropertyTree)
        {
            m_customPropertyTree = customPropertyTree;
            m_rootCustomAttribute = m_customPropertyTree.CustomClass;
            AttachHistoryEvent();
        }

        /// <summary>
        /// 关联历史事件;
        /// </summary>
        private void AttachHistoryEvent()
        {
            try
            {
                // Subscribes this instance to a global singleton event. Nothing here unsubscribes,
                // so the manager keeps the bag alive and it keeps receiving history events.
                KHistoryManager.Instance.HistroyValueChangedEvent += new KHistoryManager.OnHistoryValueChangedHandle(OnHistoryValueChangedEvent);
            }
            catch
            {
                MessageBox.Show("RCPropertyBag attach History error");
            }
        }

        /// <summary>
        /// 属性表操作回调函数集合;
        /// </summary>
        private Hashtable ListenEvent
        {
            // Built once and cached, so repeated AttachPropertyEvent calls pass the same delegate
            // instances to AttachCustomEvent.
            get
            {
                if (m_eventTable == null)
                {
                    m_eventTable = new Hashtable();
                    m_eventTable["PropertyChangeEventHandler"] = new CustomClass.PropertyChangeEventHandler(PropertyChangeEvent);
                    m_eventTable["PropertyAfterChangeEventHandler"] = new CustomClass.PropertyAfterChangeEventHandler(AfterPropertyChangedEvent);
                    m_eventTable["CustomEditValueEventHandler"] = new CustomClass.CustomEditValueEventHandler(OnCustomEditorEditValueEvent);
                    m_eventTable["TreeValueEventHandler"] = new CustomClass.TreeValueEventHandler(OnGetTreeValueEvent);
                }
                return m_eventTable;
            }
        }

        public void AttachPropertyEvent()
        {
            // Removing before adding keeps the handler subscribed only once when this method runs
            // more than once.
            m_customPropertyTree.OnCurrenValueSetIntoAllFrameKey -= OnCurrentValueSetIntoAllFrameKeyEvent;
            m_customPropertyTree.OnCurrenValueSetIntoAllFrameKey += OnCurrentValueSetIntoAllFrameKeyEvent;
            m_rootCustomAttribute.AttachCustomEvent(ListenEvent);
        }

        /// <summary>
        /// Returns false and shows a message box when the operator rejects the node or value.
        /// </summary>
        public bool SetRCAttribute(KBaseAttributeNode attrNode, object objValue)
        {
            if (!GARLATIXAttributeOperator.Instance.SetRCAttribute(attrNode, objValue))
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.SetRCAttribute 参数识别失败，设置失败;");
                return false; 
            }
            return true;
        }

        /// <summary>
        /// Handles only RC_VALUE_CHANGED records. The engine target is looked up by property name
        /// and sign index, and skipped if the operator no longer considers it valid. Undo writes
        /// the before value and redo writes the after value; then the grid is rebuilt from the
        /// engine instead of being patched.
        /// </summary>
        private void OnHistoryValueChangedEvent(KHistory history, EDIT_UNDO_REDO_TYPE eType)
        {
            if (history.OperationType !=  EDIT_OPERATION.RC_VALUE_CHANGED) return;

            RCAttributeValueChangedParam param = history.Value as RCAttributeValueChangedParam;
            if (param == null) return;

            if (!GARLATIXAttributeOperator.Instance.IsAttributeValid(param.m_strPropertyName, param.m_nSignIndex))
            {
                return;
            }

            if (eType == EDIT_UNDO_REDO_TYPE.UNDO)
            {
                GARLATIXAttributeOperator.Instance.SetRCObjectValue(param.m_nSignIndex, param.m_objValueBefore);
            }
            else
            {
                GARLATIXAttributeOperator.Instance.SetRCObjectValue(param.m_nSignIndex, param.m_objValue);
            }
            
            // update property value;
            RefreshPropertyBagDataFromEngine();
        }

        /// <summary>
        /// Needs the node's UserData to be a GARLATIXUserData, since the name and sign index
        /// identify the engine value when history replays it. The event goes to all views through
        /// PlotDataManager.
        /// </summary>
        private bool PostRCAttributeValueChangedEvent(KBaseAttributeNode attrNode, object objValueBefore, object objValue)
        {
            GARLATIXAttributeOperator.GARLATIXUserData userData = attrNode.Data.UserData as GARLATIXAttributeOperator.GARLATIXUserData;
            if (userData == null) return false;

            RCAttributeValueChangedParam param = new RCAttributeValueChangedParam(userData.m_strPropertyName, 
                userData.m_nSignIndex, objValueBefore, objValue);
            PlotEventArg eventArg = new PlotEventArg(ViewEventId.RCAttributeValueChanged, param);
            PlotDataManager.Instance.UpdateAllView(this, eventArg);

            return true;
        }

        /// <summary>
        /// Works on a single selected action only. With more than one it warns and stops; an empty
        /// selection throws on actions[0], and the catch turns that into a message box.
        /// </summary>
        private void OnCurrentValueSetIntoAllFrameKeyEvent(KBaseAttributeNode attrNode)
        {
            try
            {
                List<KAction> actions = EditorLayer.MainFrm.AnimationCurrentActivedAction;
                if (actions.Count > 1)
                {
                    MessageBox.Show("目前只支持单选");
                    return ;
                }

                ProcessAttributeValueIntoActionTimeLine(attrNode, actions[0]);
            }
            catch
            {
                MessageBox.Show("设置到关键点失败");
            }
        }

        /// <summary>
        /// 响应属性变化的响应函数;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertyChangeEvent(CustomProperty sender, PropertyChangeEventArgs e)
        {
            // Sequence: push the new value to the engine, convert the old and new grid values to
            // engine objects for history, then store the value in the attribute node and the grid
            // property. The node and grid change only after the engine accepts the value.
            KBaseAttributeNode attrNode = m_rootCustomAttribute.FindAttributeNodeFromProperty(sender);
            if (attrNode == null)
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.无法找到对应的属性关系");
                return;
            }
            if (attrNode.Data == null)
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.属性值为空");
                return;
            }

            // Auto-save is turned off while the value is applied and turned back on at the end.
            GARLATIXAttributeOperator.m_bIsNeedAutoSave = false;
            if (SetRCAttribute(attrNode, e.newvalue))
            {
                // history record;
                object oObjValueBefore = new object();
                // A failed conversion returns here, skipping both the history event and the node
                // and grid update, even though the engine already holds the new value.
                if (!GARLATIXAttributeOperator.Instance.GetRCAttributeObjectValue(attrNode, e.oldvalue, ref oObjValueBefore)) return;
                object oObjValue = new object();
                if (!GARLATIXAttributeOperator.Instance.GetRCAttributeObjectValue(attrNode, e.newvalue, ref oObjValue)) return;

                if (sender.EnableHistory)
                {
                    PostRCAttributeValueChangedEvent(attrNode, oObjValueBefore, oObjValue);
                }

                // 更新对应的值;
                KAttribute attribute = attrNode.Data;
                attribute.SetData(attribute.DataType, e.newvalue);

                // 更新customProperty的值;
                sender.Value = e.newvalue;
            }
            GARLATIXAttributeOperator.m_bIsNeedAutoSave = true;
        }

        /// <summary>
        /// 响应属性修改之后的响应函数;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AfterPropertyChangedEvent(CustomProperty sender, PropertyAfterChangeEventArgs e)
        {
            // not process now;
        }

        /// <summary>
        /// Color attributes open a picker dialog whose live changes go to the engine through
        /// ColorPickerColorChangeEvent. On OK the chosen color is returned to the grid, and on any
        /// other result the engine is set back to e.value and null is returned. Other types are
        /// applied directly and null is returned.
        /// </summary>
        private object OnCustomEditorEditValueEvent(CustomProperty sender, CustomEditorEventArgs e)
        {
            KBaseAttributeNode attrNode = m_rootCustomAttribute.FindAttributeNodeFromProperty(sender);
            if (attrNode == null)
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.无法找到对应的属性关系");
                return null;
            }
            if (attrNode.Data == null)
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.属性值为空");
                return null;
            }

            if (EnumValueType.EVT_Color == attrNode.Data.DataType)  // color value type special;
            {
                System.Drawing.Color colorOriginal = (System.Drawing.Color)attrNode.Data.Data;
                using (EditorControl.ColorPickerDialog dlg = new EditorControl.ColorPickerDialog(colorOriginal))
                {
                    dlg.colorNew = colorOriginal;
                    dlg.colorOld = colorOriginal;
                    dlg.updateValue();
                    // The Tag carries the node so the live-change handler can find which attribute
                    // to update.
                    dlg.Tag = attrNode;
                    dlg.AfterColorChangeEvent += ColorPickerColorChangeEvent;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        colorOriginal = dlg.colorNew;
                        return colorOriginal;
                    }
                }
                SetRCAttribute(attrNode, e.value);
                return null;
            }

            if (SetRCAttribute(attrNode, e.value) == false)
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.OnCustomEditorEditValueEvent error");
            }
            return null;
        }

        private object OnGetTreeValueEvent(CustomClass sender, TreeValueEventArgs e)
        {
            return null;
        }

        private void ColorPickerColorChangeEvent(object sender, EditorControl.ColorChangeEventArgs e)
        {
            // Applies each intermediate color to the engine immediately without touching history
            // or the grid value.
            KBaseAttributeNode attrNode = e.Tag as KBaseAttributeNode;
            if (attrNode == null) return;
            if (!SetRCAttribute(attrNode, e.NewColor))
            {
                MessageBox.Show("GARLATIXAttributePropertyBag.ColorPickerColorChangeEvent error");
            }
        }

        /// <summary>
        /// Group actions carry one sub-curve per property, matched by name case-insensitively;
        /// single-effect actions use the whole curve line. Each channel's frame keys and sampled
        /// FrameData are overwritten with one constant, making that curve flat. Only the first
        /// timeline the action returns is used, thanks to the break at the end of the loop.
        /// </summary>
        private void ProcessAttributeValueIntoActionTimeLine(KBaseAttributeNode attrNode, KAction action)
        {
            GARLATIXAttributeOperator.GARLATIXUserData rcUserData = attrNode.Data.UserData as GARLATIXAttributeOperator.GARLATIXUserData;
            if (rcUserData == null) return;
            if (! (action is KActionRCEffectGroup) && !(action is KActionRCEffect) )  return;

            // 获取param值;
            bool bMultiParam = action is KActionRCEffectGroup ? true : false;
            KTimeLineBase curveLine = null, timelineToProcess = null;
            foreach (var v in action.GetTimeLines(true))
            {
                curveLine = v.Value;
                if (curveLine == null) return;
                timelineToProcess = null;
                if (!bMultiParam)
                {
                    timelineToProcess = curveLine;
                }
                else
                {
                    foreach (KTimeLineBase subline in curveLine.GetSubLines())
                    {
                        if (rcUserData.m_strPropertyName.Equals(subline.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            timelineToProcess = subline;
                            break;
                        }
                    }
                    if (timelineToProcess == null)
                    {
                        MessageBox.Show("参数和Action不匹配");
                        return;
                    }
                }

                float[] fArrResult = null;
                int nAttrIndex = -1;    // 某些属性值为数组类型，需要通过序号索引查;
                if (!ProcessRCValueTypeToValue(attrNode, rcUserData, ref fArrResult, ref nAttrIndex))
                {
                    MessageBox.Show("无效的赋值参数类型");
                    return;
                }

                // A leaf that is element N (N > 0) of an array value changes only curve N. A leaf
                // at index 0 falls through to the next branch, which with one value writes
                // TimeLines[0], so the result is the same.
                if (nAttrIndex > 0 && fArrResult.Length == 1) // 只需要改变单条曲线的值;
                {
                    KFrameTimeLine oFrameLine = timelineToProcess.TimeLines[nAttrIndex];
                    if (oFrameLine.FrameData == null) return;

                    foreach (KFrameKey frameKey in oFrameLine.ListFrameKeys)
                    {
                        frameKey.Y = fArrResult[0];
                    }
                    for(int i = 0; i < oFrameLine.FrameData.Length; i ++ )
                    {
                        oFrameLine.FrameData[i] = fArrResult[0];
                    }
                }
                else if (fArrResult.Length != 0) // multi-values and not equal to 0;
                {
                    for (int i = 0; i < fArrResult.Length; i++)
                    {
                        KFrameTimeLine oFrameLine = timelineToProcess.TimeLines[i];
                        if (oFrameLine.FrameData == null) continue;
                        foreach (KFrameKey frameKey in oFrameLine.ListFrameKeys)
                        {
                            frameKey.Y = fArrResult[i];
                        }
                        for(int j = 0; j < oFrameLine.FrameData.Length; j ++ )
                        {
                            oFrameLine.FrameData[j] = fArrResult[i];
                        }
                    }
                }
                else
                {
                    MessageBox.Show("无效的类型参数匹配");
                    return;
                }
                // Stores a clone of the edited curve line as the action's new value under the
                // property type in the line's Tag, then notifies views that frame keys changed.
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, (EnumPropertyType)curveLine.Tag, curveLine.Clone(), false, false, true);
                
                // 更新图表数据;
                PlotEventArg eventArg = new PlotEventArg(ViewEventId.AniFrameKeyModified, curveLine, action);
                PlotDataManager.Instance.UpdateAllView(this, eventArg);

                // only the first time line is processed;
                break;
            }
            return;
        }

        /// <summary>
        /// The value type is checked before the node type, so a leaf whose value type is string,
        /// bool, float, string array or color never reaches the leaf branch. Strings are parsed
        /// with float.TryParse in the current culture, and failure returns false; bools become 1 or
        /// 0; color channels are copied as 0 to 255 byte values, not normalized. Returns false only
        /// for a failed parse or a node that is neither leaf nor branch.
        /// </summary>
        private bool ProcessRCValueTypeToValue(KBaseAttributeNode attrNode, GARLATIXAttributeOperator.GARLATIXUserData rcUserData,
            ref float[] fArrResult, ref int nAttrIndex)
        {
            KAttribute oAttr = attrNode.Data;
            if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_STRING)
            {
                float fResult = 0.0f;
                if (!float.TryParse((string)oAttr.Data, out fResult)) return false;

                fArrResult = new float[1] { fResult };
                return true;
            }
            else if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_BOOL)
            {
                fArrResult = new float[1] { (bool)oAttr.Data == true ? 1.0f : 0.0f };
                return true;
            }
            else if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_FLOAT ||
                    rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_STRINGARR)
            {
                fArrResult = new float[1] { (float)oAttr.Data };
                return true;
            }
            else if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_COLOR3)
            {
                System.Drawing.Color col = (System.Drawing.Color)oAttr.Data;
                fArrResult = new float[3] { col.R, col.G, col.B };
                return true;
            }
            else if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_COLOR4)
            {
                System.Drawing.Color col = (System.Drawing.Color)oAttr.Data;
                fArrResult = new float[4] { col.R, col.G, col.B, col.A };
                return true;
            }
            else if (rcUserData.m_rnt == GARLATIXAttributeOperator.GARLATIXNodeType.RNT_Leaf)
            {
                // nAttrIndex is the leaf's position among its parent's children, which the caller
                // uses as the curve index.
                nAttrIndex = attrNode.Parent.ChildList.IndexOf(attrNode);
                fArrResult = new float[1] { (float)oAttr.Data };
                return true;
            }
            else if (rcUserData.m_rnt == GARLATIXAttributeOperator.GARLATIXNodeType.RNT_Branch)
            {
                // A branch reads the values of all its own children. For any other vector
                // type it returns true with fArrResult still null.
                if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR2)
                {
                    fArrResult = new float[2] {
                                (float)attrNode.ChildList[0].Data.Data, 
                                (float)attrNode.ChildList[1].Data.Data};
                }
                else if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR3)
                {
                    fArrResult = new float[3] {
                                (float)attrNode.ChildList[0].Data.Data, 
                                (float)attrNode.ChildList[1].Data.Data, 
                                (float)attrNode.ChildList[2].Data.Data};
                }
                else if (rcUserData.m_rvt == GARLATIXAttributeOperator.GARLATIXValueType.RVT_VECTOR4)
                {
                    fArrResult = new float[4] {
                                (float)attrNode.ChildList[0].Data.Data, 
                                (float)attrNode.ChildList[1].Data.Data, 
                                (float)attrNode.ChildList[2].Data.Data,
                                (float)attrNode.ChildList[3].Data.Data};
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing if the tree or root is missing. Otherwise it reloads every node from the
        /// engine first and then redraws the grid once.
        /// </summary>
        private void RefreshPropertyBagDataFromEngine()
        {
            if (m_customPropertyTree == null || m_rootCustomAttribute == null) return;

            ReSetupPropertyFromEngine(m_rootCustomAttribute);
            m_customPropertyTree.PropertyRefresh();
        }

        /// <summary>
        /// Depth-first: updates this level's nodes, then recurses into each child
        /// CustomClassAttribute.
        /// </summary>
        private void ReSetupPropertyFromEngine(CustomClassAttribute customAttr)
        {
            foreach (KBaseAttributeNode attrNode in customAttr.GetAttributeNodes())
            {
                GARLATIXAttributeOperator.Instance.UpdateRCAttribute(attrNode);
            }

            foreach (CustomClassAttribute childAttrLst in customAttr.ChildList)
            {
                ReSetupPropertyFromEngine(childAttrLst);
            }
        }

        private CustomPropertyTree m_customPropertyTree;
        private CustomClassAttribute m_rootCustomAttribute;

        Hashtable m_eventTable = null;
    }

}
