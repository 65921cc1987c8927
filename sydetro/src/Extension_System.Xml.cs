/*
 * Converts between LINQ to XML elements and System.Xml DOM nodes by writing the node into a new
 * XDocument, or reading the element into a new XmlDocument.
 */
using System.Xml.Linq;

namespace sydetro
{
    public static class ExtensionXml
    {
        public static XElement ToXElement(this System.Xml.XmlNode node)
        {
            XDocument xDoc = new XDocument();
            using (System.Xml.XmlWriter xmlWriter = xDoc.CreateWriter())
                node.WriteTo(xmlWriter);
            return xDoc.Root;
        }

        public static System.Xml.XmlNode ToXmlNode(this XElement element)
        {
            using (var xmlReader = element.CreateReader())
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(xmlReader);
                // The whole XmlDocument is returned as the node, not its DocumentElement.
                return xmlDoc;
            }
        }
    }
}
