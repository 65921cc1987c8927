/*
 * Reads a version string from the XML manifest file beside an assembly's file.
 */
using System;
using System.Reflection;
using System.Windows.Controls;
using System.Xml;
using sydetro.Type;

namespace sydetro.Wpf.Functions
{
    public class Module
    {
        public string GetPublishedVersion(Assembly asmCurrent)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string manifestPath = new Uri(asmCurrent.GetName().CodeBase).LocalPath;
            doc.Load(manifestPath + ".manifest");
            string strVersion = string.Empty;
            if (doc.HasChildNodes)
                strVersion = doc.ChildNodes[1].ChildNodes[0].Attributes.GetNamedItem("version").Value.ToString();
            return strVersion;
        }
    }
}
