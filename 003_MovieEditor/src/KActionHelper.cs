/*
 * Serialises a single KAction, or one or more actions as a group, to an XML file through
 * XmlConverter. Each method wraps the converted element in a new XDocument with a version 1.0,
 * UTF-8, standalone declaration and saves it, overwriting any existing file at that name.
 */
using MovieEditor.DataLayer;
using MovieEditor.XmlFile;
using System.Collections.Generic;
using System.Xml.Linq;

namespace MovieEditor
{
    class KActionHelper
    {
        public static void SaveActionToXML(KAction action, string strFileName)
        {
            XElement ele = XmlConverter.KActionToXml(action);

            XDocument doc = new XDocument(ele);

            doc.Declaration = new XDeclaration("1.0", "utf-8", "true");

            doc.Save(strFileName);

        }

        /// <summary>
        /// Takes one action but uses the group converter, unlike SaveActionToXML above; the list
        /// overload below shares the same converter name.
        /// </summary>
        public static void SaveActionGroupToXML(KAction action, string strFileName)
        {
            XElement ele = XmlConverter.ActionGroupToXML(action);

            XDocument doc = new XDocument(ele);

            doc.Declaration = new XDeclaration("1.0", "utf-8", "true");

            doc.Save(strFileName);

        }

        public static void SaveActionGroupToXML(List<KAction> listAction, string strFileName)
        {
            XElement ele = XmlConverter.ActionGroupToXML(listAction);

            XDocument doc = new XDocument(ele);

            doc.Declaration = new XDeclaration("1.0", "utf-8", "true");

            doc.Save(strFileName);

        }
    }
}
