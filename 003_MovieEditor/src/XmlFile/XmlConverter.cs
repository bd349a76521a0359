/*
 * Converts the movie editor's plot data to and from LINQ to XML trees. The main layout is a
 * PlotData root with map and frame attributes, one KPlotProperty node, and one Elements node per
 * element; each Elements node holds a KObject with its KProperty node and zero or more KAction
 * nodes. Writers read either live objects (PlotDataLayer, KElement, KAction) or snapshots
 * (PlotSaveData), while readers only build snapshot types (ElementData, ObjectParam, ActionParam)
 * through the private _Load helpers. Property bags are stored as attributes named after
 * EnumPropertyType members, and their values are turned back into objects by KParser.Instance.
 * Side sections cover camera settings, layers, element-group id lists, exported element subtrees
 * and action groups, and a resource walk hands ResourceName attributes to a callback.
 */
namespace MovieEditor.XmlFile
{
    using MovieEditor.DataLayer;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml.Linq;

    /// <summary>
    /// Holds only static members; the g_ name constants at the end are shared by writers and
    /// readers, so a node written by one method is found again by that exact name in its reader.
    /// </summary>
    public class XmlConverter
    {
        /// <summary>
        /// Writes the KPlotProperty node first, then one Elements node per element in the order
        /// plotData.Elements yields them. XmlToPlotDataEx finds both by name, so the order only
        /// affects the file's layout. XAttribute rejects a null value, so MapPath and Version must
        /// not be null here.
        /// </summary>
        public static XElement PlotDataToXml(PlotDataLayer plotData)
        {
            XElement content = new XElement("PlotData", new object[] { new XAttribute(g_MapID, plotData.MapId), new XAttribute(g_MapPath, plotData.MapPath), new XAttribute(g_MaxFrame, plotData.MaxFrame), new XAttribute(g_Version, plotData.Version), new XAttribute(g_CurElementsId, plotData.CurElementID), new XAttribute(g_FrameRate, plotData.FrameRate) });
            XElement bagXML = PlotPropertyToXml(plotData.PlotProperty);
            content.Add(bagXML);
            foreach (KElement element in plotData.Elements)
            {
                XElement item = KElementToXml(element);
                content.Add(item);
            }
            return content;
        }

        /// <summary>
        /// Each KValue becomes an attribute named by its enum member, with the value's ToString
        /// text. SetAttributeValue replaces an existing attribute of the same name, so if two
        /// values share a type only the last one is kept.
        /// </summary>
        public static XElement PlotPropertyToXml(KPlotProperty PlotProperty)
        {
            XElement element = new XElement(g_PlotProperty);
            foreach (KValue value in PlotProperty.Values)
            {
                element.SetAttributeValue(value.Type.ToString(), value.Value.ToString());
            }
            return element;
        }

        /// <summary>
        /// Produces an Elements node with Id and ParentID, then the KObject node, then one KAction
        /// node per action in list order. An action flagged IsPreView raises a modal message box
        /// naming the element and the action, but it is still written afterwards.
        /// </summary>
        public static XElement KElementToXml(KElement element)
        {
            XElement content = new XElement(g_Elements, new object[] { new XAttribute(g_ID, element.ID), new XAttribute(g_ParentID, element.ParentID) });
            XElement item = KObjectToXml(element.MovieObject);
            content.Add(item);
            foreach (KAction action in element.Actions)
            {
                if (action.IsPreView)
                {
                    string message = string.Format("数据异常，action isPreView = ture ,请保留现场 通知相关程序!谢谢", new object[0]);
                    string caption = string.Format("ElementID = {0},{1},Action ID={2},Type = {3} ,{4}", new object[] { element.ID, element.MovieObject.Name, action.ID, action.Type, action.Name });
                    MessageBox.Show(message, caption);
                }
                XElement actionElement = KActionToXml(action);
                content.Add(actionElement);
            }
            return content;
        }

        /// <summary>
        /// EPT_Object_LocalTrans is left out of the KProperty node, so an object reloaded through
        /// _LoadObjectParam has no such value. TagName is always written here, while the reader
        /// treats it as optional.
        /// </summary>
        public static XElement KObjectToXml(KObject obj)
        {
            XElement content = new XElement(g_Object, new object[] { new XAttribute(g_ObjType, obj.Type), new XAttribute(g_Name, obj.Name), new XAttribute(g_ResourceName, obj.ResourceName), new XAttribute(g_TagName, obj.TagName) });
            XElement element = new XElement(g_Property);
            foreach (KValue value in obj.Values)
            {
                if (value.Type != EnumPropertyType.EPT_Object_LocalTrans)
                {
                    element.SetAttributeValue(value.Type.ToString(), value.Value.ToString());
                }
            }
            content.Add(element);
            return content;
        }

        /// <summary>
        /// ActionGuid and ParentActionGuid are what link actions to their group; _LoadActionParam
        /// reads both back and falls back to Guid.Empty when either attribute is missing.
        /// </summary>
        public static XElement KActionToXml(KAction action)
        {
            XElement content = new XElement(g_Action, new object[] { new XAttribute(g_ActionType, action.Type), new XAttribute(g_Name, action.Name), new XAttribute(g_ActionGuid, action.Guid), new XAttribute(g_ParentActionGuid, action.ParentGuid) });
            XElement element = new XElement(g_Property);
            foreach (KValue value in action.Values)
            {
                element.SetAttributeValue(value.Type.ToString(), value.Value.ToString());
            }
            content.Add(element);
            return content;
        }

        /// <summary>
        /// Joins the ids with commas and records their count. For example, [3, 7, 12] gives
        /// ListElementAniGroupCount 3 and ListElementAniGroupValue "3,7,12"; an empty list gives a
        /// count of 0 and an empty value.
        /// </summary>
        public static XElement ListElementAinGroupToXml(List<uint> listElementId)
        {
            string paramStr = string.Empty;
            int count = listElementId.Count;
            if (count > 0)
            {
                foreach (uint elementId in listElementId)
                {
                    paramStr = paramStr + elementId.ToString();
                    paramStr = paramStr + ",";
                }
                // Each id is followed by a comma, so this strip removes the one after the last id.
                if (paramStr.EndsWith(","))
                {
                    paramStr = paramStr.Substring(0, paramStr.Length - 1);
                }
            }
            return new XElement(g_ListElementAniGroup, new object[] { new XAttribute(g_ListElementAniGroupCount, count), new XAttribute(g_ListElementAniGroupValue, paramStr) });
        }

        /// <summary>
        /// Expects the parent of the ListElementAniGroup node, not the node itself. Only the value
        /// attribute is read; the count attribute is ignored.
        /// </summary>
        public static List<uint> XmlToListElementAinGroup(XElement xml)
        {
            List<uint> list = new List<uint>();
            try
            {
                string str = xml.Element(g_ListElementAniGroup).Attribute(g_ListElementAniGroupValue).Value;
                // An empty value stands for an empty list. Without this check, Split would yield
                // one empty string, which uint.Parse rejects.
                if (str == string.Empty)
                {
                    return list;
                }
                foreach (string idText in str.Split(new char[] { ',' }))
                {
                    // A bad id throws into the catch below, which returns the ids parsed before
                    // it, so the result can be partial.
                    uint item = uint.Parse(idText);
                    list.Add(item);
                }
                return list;
            }
            catch (Exception exception)
            {
                // A missing node or attribute also lands here, through a null reference. After the
                // message the list gathered so far is returned.
                MessageBox.Show("XmlConverter::XmlToListElementAinGroup :" + exception.Message);
            }
            return list;
        }

        /// <summary>
        /// Each camera value is stored as the text produced by EditorData's own ToString helpers.
        /// XmlToEditorData parses it back with Parsefloat3 and an invariant float.Parse.
        /// </summary>
        public static XElement EditorDataToXml(EditorData editorData)
        {
            return new XElement(g_EditorData, new object[] { new XAttribute(g_CameraPos, editorData.CameraPosToString()), new XAttribute(g_CameraLookAt, editorData.CameraLookAtToString()), new XAttribute(g_CameraRoll, editorData.CameraRollToString()) });
        }

        /// <summary>
        /// Returns false only when an exception occurs, such as a missing EditorData node or a
        /// malformed number. If any of the three attributes is empty, editData is left untouched
        /// and true is still returned.
        /// </summary>
        public static bool XmlToEditorData(XElement xml, ref EditorData editData)
        {
            try
            {
                XElement element = xml.Element(g_EditorData);
                string strPos = element.Attribute(g_CameraPos).Value;
                string strLookAt = element.Attribute(g_CameraLookAt).Value;
                string strRoll = element.Attribute(g_CameraRoll).Value;
                if ((!(strPos == string.Empty) && !(strLookAt == string.Empty)) && (!(strRoll == string.Empty)))
                {
                    // All three values are parsed before any field is set, so a parse failure
                    // leaves editData as it was.
                    float3 cameraPos = EditorData.Parsefloat3(strPos);
                    float3 cameraLookAt = EditorData.Parsefloat3(strLookAt);
                    // The roll is read with '.' decimals, as CameraRollToString writes it.
                    editData.m_CameraRoll = float.Parse(strRoll, CultureInfo.InvariantCulture);
                    editData.CameraPos = cameraPos;
                    editData.CameraLookAt = cameraLookAt;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("XmlConverter::XmlToEditorData :" + exception.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one LayerInfo node per layer with its element ids comma-joined. For example, ids
        /// 4 and 9 give LayerElements "4,9", and a layer with no ids gives "". LayerCount is
        /// written but XmlToLayerInfo does not read it.
        /// </summary>
        public static XElement LayerInfoToXml(List<LayerInfo> lstLayerInfo)
        {
            XElement content = new XElement(g_AllLayerInfo, new XAttribute(g_LayerCount, lstLayerInfo.Count));
            foreach (LayerInfo info in lstLayerInfo)
            {
                XElement layerElement = new XElement(g_LayerInfo, new object[] { new XAttribute(g_LayerID, info.uLayerID), new XAttribute(g_LayerName, info.strLayerName) });
                string value = string.Empty;
                foreach (uint elementId in info.lstElementID)
                {
                    // The comma goes before every id except the first, so no trailing comma is
                    // produced.
                    if (value != string.Empty)
                    {
                        value = value + ",";
                    }
                    value = value + elementId.ToString();
                }
                layerElement.SetAttributeValue(g_LayerElements, value);
                content.Add(layerElement);
            }
            return content;
        }

        /// <summary>
        /// Appends to lstLayerInfo without clearing it. A missing AllLayerInfo node returns false
        /// with no message. Any parse failure shows a message and returns false, but the layers
        /// already appended stay in the list.
        /// </summary>
        public static bool XmlToLayerInfo(XElement xml, ref List<LayerInfo> lstLayerInfo)
        {
            try
            {
                XElement element = xml.Element(g_AllLayerInfo);
                if (element == null)
                {
                    return false;
                }
                foreach (XElement layerElement in element.Elements(g_LayerInfo))
                {
                    uint layerId = uint.Parse(layerElement.Attribute(g_LayerID).Value);
                    string strName = layerElement.Attribute(g_LayerName).Value;
                    LayerInfo item = new LayerInfo(layerId, strName);
                    string[] strArray = layerElement.Attribute(g_LayerElements).Value.Split(new char[] { ',' });
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        // Skips empty pieces, so an empty LayerElements string, which Split turns
                        // into one empty string, gives a layer with no ids.
                        if (!string.IsNullOrEmpty(strArray[i]))
                        {
                            item.lstElementID.Add(uint.Parse(strArray[i]));
                        }
                    }
                    lstLayerInfo.Add(item);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("XmlConverter::XmlToLayerInfo :" + exception.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Failures at the root are thrown to the caller: a wrong root name, or a missing or
        /// non-numeric MapId or CurElementsId. Failures further down are caught in the helpers.
        /// </summary>
        public static PlotSaveData XmlToPlotDataEx(XElement xml)
        {
            if (xml.Name != "PlotData")
            {
                throw new Exception("It's not 'PlotData' file!");
            }
            // MapId and CurElementsId are required and throw if absent. MapPath, MaxFrame, VERSION
            // and FrameRate are optional and keep the PlotSaveData defaults when missing.
            PlotSaveData data = new PlotSaveData {
                nMapId = int.Parse(xml.Attribute(g_MapID).Value),
                nCurElementID = uint.Parse(xml.Attribute(g_CurElementsId).Value)
            };
            XAttribute mapPathAttribute = xml.Attribute(g_MapPath);
            if (mapPathAttribute != null)
            {
                data.strMapPath = mapPathAttribute.Value;
            }
            XAttribute maxFrameAttribute = xml.Attribute(g_MaxFrame);
            if (maxFrameAttribute != null)
            {
                data.nMaxFrame = int.Parse(maxFrameAttribute.Value);
            }
            XAttribute versionAttribute = xml.Attribute(g_Version);
            if (versionAttribute != null)
            {
                data.strVersion = versionAttribute.Value;
            }
            XAttribute frameRateAttribute = xml.Attribute(g_FrameRate);
            if (frameRateAttribute != null)
            {
                // Parsed with the invariant culture, matching the culture-independent text that
                // XAttribute writes for a float in PlotDataToXml.
                data.fFrameRate = float.Parse(frameRateAttribute.Value, CultureInfo.InvariantCulture);
            }
            // Unknown property names are skipped and bad values are reported one attribute at a
            // time, so the list can be shorter than the node's attribute count.
            data.listProperty = _LoadPlotProperty(xml);
            List<ElementData> list = new List<ElementData>();
            foreach (XElement element in xml.Elements(g_Elements))
            {
                // A failing element comes back as null and is left out of the list here.
                ElementData item = _LoadElementData(element);
                // Elements that failed to load come back as null from _LoadElementData and are
                // left out here.
                if (item != null)
                {
                    list.Add(item);
                }
            }
            data.listElementData = list;
            return data;
        }

        /// <summary>
        /// Mirrors PlotDataToXml for the snapshot types, with differences. KObject gets no TagName,
        /// KAction gets no ActionGuid or ParentActionGuid, and every object value is written,
        /// EPT_Object_LocalTrans included. Reloading this output therefore gives empty tag names
        /// and Guid.Empty action ids.
        /// </summary>
        public static XElement PlotSaveDataToXML(PlotSaveData plotData)
        {
            XElement content = new XElement("PlotData", new object[] { new XAttribute(g_MapID, plotData.nMapId), new XAttribute(g_MapPath, plotData.strMapPath), new XAttribute(g_MaxFrame, plotData.nMaxFrame), new XAttribute(g_Version, plotData.strVersion), new XAttribute(g_CurElementsId, plotData.nCurElementID), new XAttribute(g_FrameRate, plotData.fFrameRate) });
            XElement element = new XElement(g_PlotProperty);
            foreach (KValue value in plotData.listProperty)
            {
                element.SetAttributeValue(value.Type.ToString(), value.Value.ToString());
            }
            content.Add(element);
            foreach (ElementData data in plotData.listElementData)
            {
                XElement elementNode = new XElement(g_Elements, new object[] { new XAttribute(g_ID, data.uID), new XAttribute(g_ParentID, data.uParentID) });
                XElement objectNode = new XElement(g_Object, new object[] { new XAttribute(g_ObjType, data.objParam.obectType), new XAttribute(g_Name, data.objParam.strName), new XAttribute(g_ResourceName, data.objParam.resourceName) });
                XElement objectPropertyNode = new XElement(g_Property);
                foreach (KValue value in data.objParam.listValue)
                {
                    objectPropertyNode.SetAttributeValue(value.Type.ToString(), value.Value.ToString());
                }
                objectNode.Add(objectPropertyNode);
                elementNode.Add(objectNode);
                foreach (ActionParam param in data.listActionParam)
                {
                    XElement actionNode = new XElement(g_Action, new object[] { new XAttribute(g_ActionType, param.actionType), new XAttribute(g_Name, param.strName) });
                    XElement actionPropertyNode = new XElement(g_Property);
                    foreach (KValue value in param.listValue)
                    {
                        actionPropertyNode.SetAttributeValue(value.Type.ToString(), value.Value.ToString());
                    }
                    actionNode.Add(actionPropertyNode);
                    elementNode.Add(actionNode);
                }
                content.Add(elementNode);
            }
            return content;
        }

        private static void LoadPlotProperty(XElement xml)
        {
            XElement element = xml.Element(g_PlotProperty);
            if (element != null)
            {
                foreach (XAttribute attribute in element.Attributes())
                {
                    EnumPropertyType emType = (EnumPropertyType) Enum.Parse(typeof(EnumPropertyType), attribute.Name.ToString());
                    object propertyValue = KParser.Instance.ToValue(emType, attribute.Value);
                    PlotDataManager.Instance.ChangePlotValue(null, emType, propertyValue, true);
                }
            }
        }

        /// <summary>
        /// Builds the plot property list without touching shared state. Enum.IsDefined with a
        /// string matches member names exactly, so unknown or numeric names are skipped. A failing
        /// value conversion shows a message and the loop moves on to the next attribute.
        /// </summary>
        private static List<KValue> _LoadPlotProperty(XElement xml)
        {
            List<KValue> list = new List<KValue>();
            XElement element = xml.Element(g_PlotProperty);
            if (element != null)
            {
                foreach (XAttribute attribute in element.Attributes())
                {
                    try
                    {
                        Type enumType = typeof(EnumPropertyType);
                        string name = attribute.Name.ToString();
                        if (Enum.IsDefined(enumType, name))
                        {
                            EnumPropertyType emType = (EnumPropertyType) Enum.Parse(enumType, name);
                            object propertyValue = KParser.Instance.ToValue(emType, attribute.Value);
                            list.Add(new KValue(emType, propertyValue));
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("XmlConverter::_LoadPlotProperty : " + exception.Message);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null after showing a message on any failure, including one thrown from
        /// _LoadObjectParam, and callers drop that null. An action that fails to load is dropped on
        /// its own without failing the element.
        /// </summary>
        private static ElementData _LoadElementData(XElement xml)
        {
            try
            {
                ElementData data = new ElementData();
                uint elementId = uint.Parse(xml.Attribute(g_ID).Value);
                // A missing ParentID leaves uint.MaxValue as the parent id.
                uint parentId = uint.MaxValue;
                XAttribute attribute = xml.Attribute(g_ParentID);
                if (attribute != null)
                {
                    parentId = uint.Parse(attribute.Value);
                }
                ObjectParam param = _LoadObjectParam(xml.Element(g_Object));
                List<ActionParam> list = new List<ActionParam>();
                foreach (XElement action in xml.Elements(g_Action))
                {
                    ActionParam item = _LoadActionParam(action);
                    if (item != null)
                    {
                        list.Add(item);
                    }
                }
                data.uID = elementId;
                data.uParentID = parentId;
                data.objParam = param;
                data.listActionParam = list;
                return data;
            }
            catch (Exception exception)
            {
                MessageBox.Show("XmlConverter::LoadElementData :" + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Has no catch of its own, so a missing ObjectType, Name, ResourceName or KProperty throws
        /// to _LoadElementData. TagName is optional and defaults to an empty string.
        /// </summary>
        private static ObjectParam _LoadObjectParam(XElement xmlObj)
        {
            EnumObjectType emObjectType = (EnumObjectType) Enum.Parse(typeof(EnumObjectType), xmlObj.Attribute(g_ObjType).Value);
            string strName = xmlObj.Attribute(g_Name).Value;
            string resourceName = xmlObj.Attribute(g_ResourceName).Value;
            string strTagName = string.Empty;
            if (xmlObj.Attribute(g_TagName) != null)
            {
                strTagName = xmlObj.Attribute(g_TagName).Value;
            }
            XElement element = xmlObj.Element(g_Property);
            List<KValue> item = new List<KValue>();
            foreach (XAttribute attribute in element.Attributes())
            {
                Type enumType = typeof(EnumPropertyType);
                string name = attribute.Name.ToString();
                if (Enum.IsDefined(enumType, name))
                {
                    EnumPropertyType emType = (EnumPropertyType) Enum.Parse(enumType, name);
                    object propertyValue = KParser.Instance.ToValue(emType, attribute.Value);
                    item.Add(new KValue(emType, propertyValue));
                }
            }
            // Guarantees an EPT_RESOURCE_NAME value. If the property node lacks one, the
            // ResourceName attribute is added instead; for example, ResourceName="tree" with no
            // EPT_RESOURCE_NAME property yields a value of "tree".
            if (item.FindIndex(x => x.Type == EnumPropertyType.EPT_RESOURCE_NAME) == -1)
            {
                item.Add(new KValue(EnumPropertyType.EPT_RESOURCE_NAME, resourceName));
            }
            return new ObjectParam(emObjectType, resourceName, item) { strName = strName, strTagName = strTagName };
        }

        /// <summary>
        /// emType starts as EAT_IllEgalActionType so the alert can still name a type when the
        /// ActionType attribute itself fails to parse. A missing Name or KProperty, or a malformed
        /// Guid, also ends in the alert and a null result.
        /// </summary>
        public static ActionParam _LoadActionParam(XElement xmlElement)
        {
            EnumActionType emType = EnumActionType.EAT_IllEgalActionType;
            try
            {
                emType = (EnumActionType) Enum.Parse(typeof(EnumActionType), xmlElement.Attribute(g_ActionType).Value);
                string strName = xmlElement.Attribute(g_Name).Value;
                Guid actionGuid = Guid.Empty;
                Guid parentGuid = Guid.Empty;
                XAttribute attribute = null;
                attribute = xmlElement.Attribute(g_ActionGuid);
                if (attribute != null)
                {
                    actionGuid = Guid.Parse(attribute.Value);
                }
                attribute = null;
                attribute = xmlElement.Attribute(g_ParentActionGuid);
                if (attribute != null)
                {
                    parentGuid = Guid.Parse(attribute.Value);
                }
                List<KValue> item = new List<KValue>();
                foreach (XAttribute propertyAttribute in xmlElement.Element(g_Property).Attributes())
                {
                    Type enumType = typeof(EnumPropertyType);
                    string name = propertyAttribute.Name.ToString();
                    if (Enum.IsDefined(enumType, name))
                    {
                        KValue kValue = new KValue();
                        kValue.Type = (EnumPropertyType) Enum.Parse(enumType, name);
                        kValue.Value = KParser.Instance.ToValue(kValue.Type, propertyAttribute.Value);
                        item.Add(kValue);
                    }
                }
                return new ActionParam(uint.MaxValue, uint.MaxValue, emType, false, item, actionGuid, parentGuid) { strName = strName };
            }
            catch (Exception exception)
            {
                DevComponents.DotNetBar.Controls.DesktopAlert.Show("XmlConverter::LoadActionParam :" + exception.Message + "\n" + emType.ToString() + " 丢失！", DevComponents.DotNetBar.Controls.eAlertPosition.BottomLeft);
                return null;
            }
        }

        /// <summary>
        /// Appends the element, then each descendant in depth-first pre-order, directly to
        /// xmlGroup. The output is flat, so nesting survives only in the ParentID attributes. Child
        /// ids that GetElement cannot find are skipped along with their subtrees.
        /// </summary>
        private static void _ElementGroupToXml(PlotDataLayer plotData, KElement element, ref XElement xmlGroup)
        {
            XElement content = KElementToXml(element);
            xmlGroup.Add(content);
            foreach (uint childId in element.ChildIDs)
            {
                KElement target = plotData.GetElement(childId);
                if (target != null)
                {
                    if (target.ChildIDs.Length > 0)
                    {
                        _ElementGroupToXml(plotData, target, ref xmlGroup);
                    }
                    else
                    {
                        // A child with no children is written directly; the recursive call would
                        // produce the same single node.
                        XElement childElement = KElementToXml(target);
                        xmlGroup.Add(childElement);
                    }
                }
            }
        }

        /// <summary>
        /// The root element's Id is recorded on the ExportElement node; LoadElementData reads this
        /// output back.
        /// </summary>
        public static XElement ExportElementDataToXml(PlotDataLayer plotData, KElement element)
        {
            XElement exportElement = new XElement(g_ExportElement, new XAttribute(g_ID, element.ID));
            _ElementGroupToXml(plotData, element, ref exportElement);
            return exportElement;
        }

        /// <summary>
        /// The Id attribute must be present and numeric, or this throws. Elements that fail to
        /// load, and those whose object is MOT_DIRECTOR, are left out.
        /// </summary>
        public static List<ElementData> LoadElementData(XElement xml)
        {
            List<ElementData> list = new List<ElementData>();
            uint num = uint.Parse(xml.Attribute(g_ID).Value);
            foreach (XElement element in xml.Elements(g_Elements))
            {
                ElementData item = _LoadElementData(element);
                if (item != null && item.objParam.obectType != EnumObjectType.MOT_DIRECTOR)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Writes each child that PlotDataManager.Instance finds by Guid first, with nested groups
        /// as their own KActionGroup nodes, and writes the group's own KAction last. Guids that
        /// GetAction cannot resolve are skipped.
        /// </summary>
        public static XElement ActionGroupToXML(KAction action)
        {
            XElement groupActionElement;
            XElement content = new XElement(g_ActionGroup);
            foreach (Guid guid in action.ChildGuids)
            {
                KAction target = PlotDataManager.Instance.GetAction(guid);
                if (target != null)
                {
                    XElement element = null;
                    if (target.Type != EnumActionType.EAT_ActionGroup)
                    {
                        element = KActionToXml(target);
                    }
                    else
                    {
                        element = ActionGroupToXML(target);
                    }
                    content.Add(element);
                }
            }
            groupActionElement = KActionToXml(action);
            content.Add(groupActionElement);
            return content;
        }

        /// <summary>
        /// Wraps a list of actions in one KActionGroup node and expands group actions through the
        /// overload above. For example, [a, g] with g holding b gives KActionGroup(a,
        /// KActionGroup(b, g)).
        /// </summary>
        public static XElement ActionGroupToXML(List<KAction> listAction)
        {
            XElement content = new XElement(g_ActionGroup);
            foreach (KAction action in listAction)
            {
                if (action.Type != EnumActionType.EAT_ActionGroup)
                {
                    XElement element = KActionToXml(action);
                    content.Add(element);
                }
                else
                {
                    XElement groupElement = ActionGroupToXML(action);
                    content.Add(groupElement);
                }
            }
            return content;
        }

        /// <summary>
        /// Flattens groups into listAction in document order, so each group's action lands after
        /// its children. Other node names are ignored, actions that fail to load are dropped, and
        /// the list is appended to without clearing.
        /// </summary>
        public static void XMLToActionGroup(XElement xml, List<ActionParam> listAction)
        {
            foreach (XElement element in xml.Elements())
            {
                ActionParam item;
                if (element.Name == g_Action)
                {
                    item = _LoadActionParam(element);
                    if (item != null)
                    {
                        listAction.Add(item);
                    }
                }
                else if (element.Name == g_ActionGroup)
                {
                    XMLToActionGroup(element, listAction);
                }
            }
        }

        /// <summary>
        /// Passes the KProperty node's EPT_RESOURCE_NAME attribute to the callback, or null when
        /// that attribute is absent.
        /// </summary>
        private static void _FindResourceInObject(XElement obj, DoSomethingFunction doSomething)
        {
            foreach (XElement element in obj.Elements())
            {
                if (element.Name == g_Property)
                {
                    XAttribute arg = element.Attribute("EPT_RESOURCE_NAME");
                    if (doSomething != null)
                    {
                        doSomething(arg);
                    }
                }
            }
        }

        /// <summary>
        /// For each KObject the callback first gets the ResourceName attribute, then the
        /// EPT_RESOURCE_NAME property; either may be null.
        /// </summary>
        private static void _FindResourceInElement(XElement element, DoSomethingFunction doSomething)
        {
            foreach (XElement childElement in element.Elements())
            {
                if (childElement.Name == g_Object)
                {
                    XAttribute attri = childElement.Attribute(g_ResourceName);
                    if (doSomething != null)
                    {
                        doSomething(attri);
                    }
                    _FindResourceInObject(childElement, doSomething);
                }
            }
        }

        /// <summary>
        /// Visits only Elements nodes directly under the given root. The attributes handed out are
        /// live nodes of the tree, so a callback that sets their Value changes xmlPlotData itself.
        /// Always returns true.
        /// </summary>
        public static bool FindResourceInPlotData(XElement xmlPlotData, DoSomethingFunction doSomething)
        {
            foreach (XElement element in xmlPlotData.Elements())
            {
                if (element.Name == g_Elements)
                {
                    _FindResourceInElement(element, doSomething);
                }
            }
            return true;
        }

        /// <summary>
        /// Node and attribute names of the file format. Readers look nodes up by these exact
        /// strings, so renaming one stops files already written from loading. The root name
        /// PlotData is a literal in the methods instead.
        /// </summary>
        private static readonly string g_MapID = "MapId";
        private static readonly string g_MapPath = "MapPath";
        private static readonly string g_MaxFrame = "MaxFrame";
        private static readonly string g_Version = "VERSION";
        private static readonly string g_CurElementsId = "CurElementsId";
        private static readonly string g_Elements = "Elements";
        private static readonly string g_ID = "Id";
        private static readonly string g_ParentID = "ParentID";
        private static readonly string g_Name = "Name";
        private static readonly string g_Object = "KObject";
        private static readonly string g_ObjType = "ObjectType";
        private static readonly string g_ResourceName = "ResourceName";
        private static readonly string g_TagName = "TagName";
        private static readonly string g_Action = "KAction";
        private static readonly string g_ActionGroup = "KActionGroup";
        private static readonly string g_ActionType = "ActionType";
        private static readonly string g_ActionGuid = "ActionGuid";
        private static readonly string g_ParentActionGuid = "ParentActionGuid";
        private static readonly string g_Property = "KProperty";
        private static readonly string g_PlotProperty = "KPlotProperty";
        private static readonly string g_ListElementAniGroup = "ListElementAniGroup";
        private static readonly string g_ListElementAniGroupCount = "ListElementAniGroupCount";
        private static readonly string g_ListElementAniGroupValue = "ListElementAniGroupValue";
        private static readonly string g_EditorData = "EditorData";
        private static readonly string g_CameraPos = "CameraPos";
        private static readonly string g_CameraLookAt = "CameraLookAt";
        private static readonly string g_CameraRoll = "CameraRoll";
        private static readonly string g_FrameRate = "FrameRate";
        private static readonly string g_AllLayerInfo = "AllLayerInfo";
        private static readonly string g_LayerCount = "LayerCount";
        private static readonly string g_LayerInfo = "LayerInfo";
        private static readonly string g_LayerID = "LayerID";
        private static readonly string g_LayerName = "LayerName";
        private static readonly string g_LayerElements = "LayerElements";
        private static readonly string g_ExportElement = "ExportElement";

        /// <summary>
        /// Callback for the resource walk; its argument is null when the visited node lacks the
        /// attribute.
        /// </summary>
        public delegate void DoSomethingFunction(XAttribute attri);
    }
}
