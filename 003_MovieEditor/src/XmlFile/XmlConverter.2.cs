/*
 * Converts movie plot data between in-memory objects and LINQ to XML trees, and scans saved trees
 * for resource names. Saving builds a PlotData root with header attributes, one KPlotProperty
 * child and one Elements child per element, each holding a KObject and its KAction nodes. Every
 * KValue becomes an attribute named by its property type and holding its value's ToString text.
 * Loading reverses this into PlotSaveData, ElementData, ObjectParam and ActionParam: Enum.Parse
 * reads attribute names back and KParser.Instance.ToValue reads the values. Several loaders catch
 * their own errors, show a message box and return null or false, so callers can receive null list
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using MovieEditor.DataLayer;
using System.Windows.Forms;

namespace MovieEditor.XmlFile
{
    public class XmlConverter
    {
        /// <summary>
        /// These names are shared by the save and load paths, so renaming one stops older files
        /// from loading under the new name.
        /// </summary>
        private static readonly string g_MapID = "MapId";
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
        private static readonly string g_Action = "KAction";
        private static readonly string g_ActionType = "ActionType";
        private static readonly string g_Property = "KProperty";
        private static readonly string g_PlotProperty = "KPlotProperty";
        private static readonly string g_ListElementAniGroup = "ListElementAniGroup";
        private static readonly string g_ListElementAniGroupCount = "ListElementAniGroupCount";
        private static readonly string g_ListElementAniGroupValue = "ListElementAniGroupValue";
        private static readonly string g_EditorData = "EditorData";
        private static readonly string g_CameraPos =  "CameraPos";
        private static readonly string g_CameraLookAt = "CameraLookAt";
        private static readonly string g_CameraRoll = "CameraRoll";
        private static readonly string g_FrameRate = "FrameRate";
        #region other
        private static readonly string g_ExportElement = "ExportElement";
        /// <summary>
        /// Callback for the resource scan. Its argument is null whenever the scanned node lacks the
        /// attribute.
        /// </summary>
        public delegate void DoSomethingFunction(XAttribute attri);
        #endregion

        #region save
        /// <summary>
        /// Writes the header attributes first, then the plot properties, then one Elements node per
        /// element in plotData.Elements order. The loaders look children up by name, so their order
        /// does not matter when reading.
        /// </summary>
        public static XElement PlotDataToXml(PlotDataLayer plotData)
        {
            XElement xmlPlotData = new XElement("PlotData",
                                   new XAttribute(g_MapID, plotData.MapId),
                                   new XAttribute(g_MaxFrame, plotData.MaxFrame),
                                   new XAttribute(g_Version, plotData.Version),
                                   new XAttribute(g_CurElementsId, plotData.CurElementID),
                                   new XAttribute(g_FrameRate, plotData.FrameRate));
            XElement xmlPlotProperty = PlotPropertyToXml(plotData.PlotProperty);

            xmlPlotData.Add(xmlPlotProperty);

            foreach (KElement element in plotData.Elements)
            {
                XElement xmlElement = KElementToXml(element);
                xmlPlotData.Add(xmlElement);
            }
            return xmlPlotData;
        }

        /// <summary>
        /// Each KValue becomes one attribute named by its type. SetAttributeValue replaces an
        /// existing attribute, so duplicate types keep only the last value, and a null Value throws
        /// on ToString.
        /// </summary>
        public static XElement PlotPropertyToXml(KPlotProperty PlotProperty)
        {
            XElement xmlPlotProperty = new XElement(g_PlotProperty);
            foreach (KValue v in PlotProperty.Values)
            {
                xmlPlotProperty.SetAttributeValue(v.Type.ToString(), v.Value.ToString());
            }
            return xmlPlotProperty;
        }

        /// <summary>
        /// The ID and ParentID written here are read back by _LoadElementData, which substitutes
        /// uint.MaxValue when ParentID is missing.
        /// </summary>
        public static XElement KElementToXml(KElement element)
        {
            XElement xmlElement = new XElement(g_Elements,
                                  new XAttribute(g_ID, element.ID),
                                  new XAttribute(g_ParentID, element.ParentID)
                                  );   

            XElement xmlObject = KObjectToXml(element.MovieObject);
            xmlElement.Add(xmlObject);

            foreach (KAction action in element.Actions)
            {
                // A preview action is still written after the modal message box closes. The box
                // only alerts the user and does not skip the action.
                if (action.IsPreView)
                {
                    string strText = string.Format("数据异常，action isPreView = ture ,请保留现场 通知相关程序!谢谢");
                    string strCaption = string.Format("ElementID = {0},{1},Action ID={2},Type = {3} ,{4}",
                        element.ID, element.MovieObject.Name, action.ID, action.Type, action.Name);
                    MessageBox.Show(strText, strCaption);
                }
                XElement xmlAction = KActionToXml(action);
                xmlElement.Add(xmlAction);
            }
            return xmlElement;
        }

        /// <summary>
        /// If Values also holds EPT_RESOURCE_NAME, the name appears twice. _LoadObjectParam keeps
        /// the ResourceName attribute and skips the property copy.
        /// </summary>
        public static XElement KObjectToXml(KObject obj)
        {
            XElement xmlObject =  new XElement(g_Object,
                                  new XAttribute(g_ObjType, obj.Type),
                                  new XAttribute(g_Name, obj.Name),
                                  new XAttribute(g_ResourceName, obj.ResourceName));

            XElement xmlProperty = new XElement(g_Property);
            foreach (KValue v in obj.Values)
            {
                xmlProperty.SetAttributeValue(v.Type.ToString(), v.Value.ToString());
            }
            xmlObject.Add(xmlProperty);
            return xmlObject;
        }

        /// <summary>
        /// The action's ID is not written, and _LoadActionParam does not read Name back. Loaded
        /// actions therefore carry uint.MaxValue IDs.
        /// </summary>
        public static XElement KActionToXml(KAction action)
        {
            XElement xmlAction =  new XElement(g_Action,
                                  new XAttribute(g_ActionType, action.Type),
                                  new XAttribute(g_Name, action.Name));
            XElement xmlProperty = new XElement(g_Property);

            foreach (KValue v in action.Values)
            {
                xmlProperty.SetAttributeValue(v.Type.ToString(), v.Value.ToString());
            }
            xmlAction.Add(xmlProperty);
            return xmlAction;
        }

        /// <summary>
        /// Joins the IDs with commas, for example [3, 7] gives "3,7" with count 2. An empty list
        /// gives an empty value with count 0.
        /// </summary>
        public static XElement ListElementAinGroupToXml(List<uint> listElementId)
        {
            string strlistElementId = string.Empty;
            int nCount = listElementId.Count;
            if (nCount > 0)
            {
                foreach (uint nElementId in listElementId)
                {
                    strlistElementId += nElementId.ToString();
                    strlistElementId += ",";
                }
                // Removes the comma after the last ID, for example "3,7," becomes "3,7".
                if (strlistElementId.EndsWith(","))
                {
                    strlistElementId = strlistElementId.Substring(0, strlistElementId.Length - 1);
                }
            }
            XElement xmlGroup =  new XElement(g_ListElementAniGroup,
                                 new XAttribute(g_ListElementAniGroupCount, nCount),
                                 new XAttribute(g_ListElementAniGroupValue, strlistElementId));
            return xmlGroup;
        }

        /// <summary>
        /// Looks for the ListElementAniGroup child of the node passed in, so callers pass the
        /// parent node. The count attribute is ignored, and the result length comes from the split.
        /// </summary>
        public static List<uint> XmlToListElementAinGroup(XElement xml)
        {
            List<uint> listElementId = new List<uint>();
            try
            {
                XElement xmlGroup = xml.Element(g_ListElementAniGroup);
                string strlistElementId = xmlGroup.Attribute(g_ListElementAniGroupValue).Value;
                // An empty value means an empty group. Splitting it would yield one empty string,
                // which uint.Parse rejects.
                if (strlistElementId == string.Empty)
                    return listElementId;
                string[] arrElement = strlistElementId.Split(new char[] { ',' });
                foreach (string element in arrElement)
                {
                    // A bad entry throws into the catch below, so the list keeps the IDs parsed
                    // before it. For example, "3,x" returns [3] after the message box.
                    uint nID = uint.Parse(element);
                    listElementId.Add(nID);
                }
                return listElementId;
            }
            catch (Exception e)
            {
                string strInfo = "XmlConverter::XmlToListElementAinGroup :" + e.Message;
                MessageBox.Show(strInfo);
            }
            return listElementId;
        }

        /// <summary>
        /// Each attribute holds the text from EditorData's own formatters. XmlToEditorData reads
        /// them back with Parsefloat3 and invariant-culture float parsing.
        /// </summary>
        public static XElement EditorDataToXml( EditorData editorData)
        {
            XElement xml = new XElement(g_EditorData,
                         new XAttribute(g_CameraPos,editorData.CameraPosToString()),
                         new XAttribute(g_CameraLookAt,editorData.CameraLookAtToString()),
                         new XAttribute(g_CameraRoll,editorData.CameraRollToString()));
            return xml;
        }

        /// <summary>
        /// Reads the EditorData child of the node passed in. A missing node or attribute, or
        /// unparsable text, shows a message box and returns false.
        /// </summary>
        public static bool XmlToEditorData(XElement xml,ref EditorData editData)
        {
            try
            {
                XElement xmlEidtorData = xml.Element(g_EditorData);
                string strCameraPos = xmlEidtorData.Attribute(g_CameraPos).Value;
                string strCameraLookAt = xmlEidtorData.Attribute(g_CameraLookAt).Value;
                string strCameraRoll   = xmlEidtorData.Attribute(g_CameraRoll).Value;
                // If any of the three values is empty, editData is left untouched and true is
                // still returned.
                if (strCameraPos != string.Empty && strCameraLookAt != string.Empty && 
                    strCameraRoll != string.Empty)
                {
                    var pos = EditorData.Parsefloat3(strCameraPos);
                    var lookat = EditorData.Parsefloat3(strCameraLookAt);

                    // Both vectors are parsed before anything is assigned, so a parse failure in
                    // any of the three leaves editData unchanged.
                    editData.m_CameraRoll = float.Parse(strCameraRoll, CultureInfo.InvariantCulture);
                    editData.CameraPos = pos;
                    editData.CameraLookAt = lookat;
                }
            }
            catch (Exception e)
            {
                string strInfo = "XmlConverter::XmlToEditorData :" + e.Message;
                MessageBox.Show(strInfo);
                return false;
            }
            return true;
        }
        #endregion

        #region load
        /// <summary>
        /// Throws when the root is not "PlotData". MapId and CurElementsId are required, and their
        /// absence throws. MaxFrame, Version and FrameRate are optional and keep PlotSaveData's
        /// defaults when absent.
        /// </summary>
        public static PlotSaveData XmlToPlotDataEx(XElement xml)
        {
            if (xml.Name != "PlotData") 
            {
                throw new Exception("It's not 'PlotData' file!");
            }

            PlotSaveData plotData = new PlotSaveData();
            // MapId and CurElementsId are not caught here. A missing or non-numeric value ends the
            // load with an exception.
            plotData.nMapId = Int32.Parse(xml.Attribute(g_MapID).Value);

            plotData.nCurElementID = uint.Parse(xml.Attribute(g_CurElementsId).Value);
            XAttribute maxFrameAttribute = xml.Attribute(g_MaxFrame);
            if (null != maxFrameAttribute)
            {
                plotData.nMaxFrame = Int32.Parse(maxFrameAttribute.Value);
            }
            XAttribute versionAttribute = xml.Attribute(g_Version);
            if (null != versionAttribute)
            {
                plotData.strVersion = versionAttribute.Value;
            }
            XAttribute frameRateAttribute = xml.Attribute(g_FrameRate);
            if (null != frameRateAttribute)
            {
                plotData.fFrameRate = float.Parse(frameRateAttribute.Value, CultureInfo.InvariantCulture);
            }
            // Only collects the values. Unlike LoadPlotProperty, it does not push them into
            // PlotDataManager.
            plotData.listProperty = _LoadPlotProperty(xml);

            List<ElementData> listElementData = new List<ElementData>();

            ElementData elementData;
            // _LoadElementData returns null after its own message box, so a bad element adds a
            // null entry instead of stopping the load.
            foreach (XElement xmlElement in xml.Elements(g_Elements))
            {
                elementData = _LoadElementData(xmlElement);               
                listElementData.Add(elementData);
            }
            plotData.listElementData = listElementData;

            return plotData;
        }

        /// <summary>
        /// Applies each stored plot property straight to PlotDataManager.Instance, in attribute
        /// order. If KPlotProperty is missing, nothing changes. An attribute name that is not an
        /// EnumPropertyType name makes Enum.Parse throw, which is not caught here.
        /// </summary>
        private static void LoadPlotProperty(XElement xml)
        {
            XElement xmlProperty = xml.Element(g_PlotProperty);
            if (null == xmlProperty)
            {
                return;
            }
            foreach (XAttribute attribute in xmlProperty.Attributes())
            {
                EnumPropertyType eType = (EnumPropertyType)Enum.Parse(typeof(EnumPropertyType),
                                        attribute.Name.ToString());
                object value = KParser.Instance.ToValue(eType, attribute.Value);
                PlotDataManager.Instance.ChangePlotValue(null, eType, value, true); 
            }
        }
        /// <summary>
        /// Returns an empty list when KPlotProperty is missing. An unknown attribute name throws
        /// ArgumentException from Enum.Parse, which propagates out of XmlToPlotDataEx.
        /// </summary>
        private static List<KValue> _LoadPlotProperty(XElement xml)
        {
            List<KValue> plotProperty = new List<KValue>();

            XElement xmlProperty = xml.Element(g_PlotProperty);
            if (null != xmlProperty)
            {
                foreach (XAttribute attribute in xmlProperty.Attributes())
                {
                    EnumPropertyType eType = (EnumPropertyType)Enum.Parse(typeof(EnumPropertyType),
                                            attribute.Name.ToString());
                    object value = KParser.Instance.ToValue(eType, attribute.Value);
                    plotProperty.Add(new KValue(eType, value));
                }
            }
            return plotProperty;
        }

        /// <summary>
        /// Any failure, including a missing KObject that makes _LoadObjectParam dereference null,
        /// is reported in a message box and yields null.
        /// </summary>
        private static ElementData _LoadElementData(XElement xml)
        {
            try
            {
                ElementData element = new ElementData();

                uint elementId = uint.Parse(xml.Attribute(g_ID).Value);

                // Without a ParentID attribute, the parent stays uint.MaxValue.
                uint parentId = uint.MaxValue;
                XAttribute xmlAttr = xml.Attribute(g_ParentID);
                if (null != xmlAttr)
                {
                    parentId = uint.Parse(xmlAttr.Value);
                }

                XElement xmlObj = xml.Element(g_Object);
                ObjectParam objParam = _LoadObjectParam(xmlObj);

                List<ActionParam> listActionParam = new List<ActionParam>();
                ActionParam actionParam = null;
                // A failed action comes back as null and is still added, so listActionParam can
                // hold null entries.
                foreach (XElement xmlAction in xml.Elements(g_Action))
                {
                    actionParam = _LoadActionParam(xmlAction);
                    listActionParam.Add(actionParam);
                }
                element.uID = elementId;
                element.uParentID = parentId;
                element.objParam = objParam;
                element.listActionParam = listActionParam;
                return element;
            }
            catch (Exception e)
            {
                string strInfo = "XmlConverter::LoadElementData :" + e.Message;
                MessageBox.Show(strInfo);
                return null;
            }
        }

        /// <summary>
        /// Not guarded. A missing ObjectType, ResourceName or KProperty throws to _LoadElementData,
        /// which reports it.
        /// </summary>
        private static ObjectParam _LoadObjectParam(XElement xmlObj)
        {
            EnumObjectType eType = (EnumObjectType)Enum.Parse(typeof(EnumObjectType),
                                   xmlObj.Attribute(g_ObjType).Value);
            string strObjResName = xmlObj.Attribute(g_ResourceName).Value;
            XElement xmlProperty = xmlObj.Element(g_Property);

            List<KValue> objectProperty = new List<KValue>();
            // The resource name always comes first in the list and is taken from the KObject
            // attribute.
            objectProperty.Add(new KValue(EnumPropertyType.EPT_RESOURCE_NAME, strObjResName));
            foreach (XAttribute attribute in xmlProperty.Attributes())
            {
                EnumPropertyType propertyType = (EnumPropertyType)Enum.Parse(typeof(EnumPropertyType),
                                                attribute.Name.ToString());

                // Skips a KProperty copy of the resource name, so the list holds it only once.
                if (EnumPropertyType.EPT_RESOURCE_NAME != propertyType)
                {
                    object value = KParser.Instance.ToValue(propertyType, attribute.Value);   
                    objectProperty.Add(new KValue(propertyType, value));
                }
            }
            return new ObjectParam(eType, strObjResName, objectProperty);
        }

        /// <summary>
        /// Returns an action with uint.MaxValue for both IDs and false for the flag. The caller
        /// assigns real values afterwards. Errors show a message box and return null.
        /// </summary>
        public static ActionParam _LoadActionParam(XElement xmlElement)
        {
            try
            {
                EnumActionType actionType = (EnumActionType)Enum.Parse(typeof(EnumActionType),
                                            xmlElement.Attribute(g_ActionType).Value);
                List<KValue> actionProperty = new List<KValue>();
                XElement xmlProperty = xmlElement.Element(g_Property);
                foreach (XAttribute attribute in xmlProperty.Attributes())
                {
                    KValue property = new KValue();
                    property.Type = (EnumPropertyType)Enum.Parse(typeof(EnumPropertyType), attribute.Name.ToString());
                    property.Value = KParser.Instance.ToValue(property.Type, attribute.Value);
                    actionProperty.Add(property);
                }

                ActionParam newaction = new ActionParam(uint.MaxValue, uint.MaxValue, actionType, false, actionProperty);
                return newaction;
            }
            catch (Exception e)
            {
                string strInfo = "XmlConverter::LoadActionParam :" + e.Message;
                MessageBox.Show(strInfo);
                return null;
            }
        }

        #endregion

        #region other
        /// <summary>
        /// Walks the tree depth-first and appends every element as a flat sibling under xmlGroup,
        /// each parent before its children. For example, A with children B (which has child C) and
        /// D gives A, B, C, D. Child IDs that plotData cannot resolve are skipped.
        /// </summary>
        private static void _ElementGroupToXml(PlotDataLayer plotData, KElement element, ref XElement xmlGroup)
        {
            XElement xmlElement = KElementToXml(element);
            xmlGroup.Add(xmlElement);
            foreach(uint uChildID in element.ChildIDs)
            {
                var childElement = plotData.GetElement(uChildID);
                if (null != childElement)
                {
                    if (childElement.ChildIDs.Length > 0)
                    {
                        _ElementGroupToXml(plotData, childElement, ref xmlGroup);
                    }
                    else
                    {
                        XElement childXmlElement = KElementToXml(childElement);
                        xmlGroup.Add(childXmlElement);
                    }
                }
            }
        }
        /// <summary>
        /// The root's Id names the exported element. LoadElementData reads this layout back.
        /// </summary>
        public static XElement ExportElementDataToXml(PlotDataLayer plotData,KElement element)
        {
            XElement xmlGroup = new XElement(g_ExportElement,
                                             new XAttribute(g_ID, element.ID));
            _ElementGroupToXml(plotData,element,ref xmlGroup);
            return xmlGroup;
        }

        /// <summary>
        /// A missing or non-numeric Id throws to the caller. The result follows document order,
        /// which for exports puts each parent before its children, and entries for elements that
        /// failed to load are null.
        /// </summary>
        public static List<ElementData> LoadElementData(XElement xml)
        {
            List<ElementData> elementModel = new List<ElementData>();

            uint elementId = uint.Parse(xml.Attribute(g_ID).Value);

            ElementData eleData;
            foreach (XElement xmlElement in xml.Elements(g_Elements))
            {
                eleData = _LoadElementData(xmlElement);
                elementModel.Add(eleData);
            }
            return elementModel;
        }

        /// <summary>
        /// Passes the EPT_RESOURCE_NAME attribute of each KProperty child, or null when that child
        /// lacks it. The callback is skipped only when the delegate itself is null.
        /// </summary>
        private static void _FindResourceInObject(XElement obj, DoSomethingFunction doSomething)
        {
            XAttribute attribute;
            foreach (XElement element in obj.Elements())
            {
                if (element.Name == g_Property)
                {
                    attribute = element.Attribute(EnumPropertyType.EPT_RESOURCE_NAME.ToString());
                    if (null != doSomething)
                    {
                        doSomething(attribute);
                    }
                }
            }
        }

        /// <summary>
        /// For each KObject, passes its ResourceName attribute first and then the one inside its
        /// KProperty. The callback can therefore see the same name twice.
        /// </summary>
        private static void _FindResourceInElement(XElement element, DoSomethingFunction doSomething)
        {
            XAttribute attribute;
            foreach (XElement xmlElement in element.Elements())
            {
                if (xmlElement.Name == g_Object)
                {
                    attribute = xmlElement.Attribute(g_ResourceName);
                    if (null != doSomething)
                    {
                        doSomething(attribute);
                    }
                    _FindResourceInObject(xmlElement, doSomething);
                }
            }
        }

        /// <summary>
        /// Visits only direct Elements children and their objects, never action properties. It
        /// always returns true.
        /// </summary>
        public static bool FindResourceInPlotData(XElement xmlPlotData, DoSomethingFunction doSomething)
        {
            foreach (XElement xml in xmlPlotData.Elements())
            {
                if (xml.Name == g_Elements)
                {
                    _FindResourceInElement(xml, doSomething);
                }
            }
            return true;
        }
       
        #endregion
    }
}
