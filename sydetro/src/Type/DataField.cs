/*
 * Describes a data field's name, caption, visibility, value and edit settings, storing its .NET
 * type as a type-name string in an XML attribute. DefaultDataField pairs a field with a default
 * value.
 */
using sydetro;
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable()]
    public class DefDataField
    {
        public string Field;
        public string DisplayName;
        public bool Display;
        public string Value;
        public string DisplayValue;

        [XmlIgnore()]
        public System.Type DataType
        {
            get
            {
                // A null or empty name gives null, and a name that GetType cannot resolve is
                // caught and also gives null.
                if (DataTypeString == null || DataTypeString == "")
                {
                    return null;
                }
                else
                {
                    try
                    {
                        return System.Type.GetType(DataTypeString, true);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Assigning null leaves the stored type name unchanged rather than clearing it.
                if (value != default(System.Type)) DataTypeString = value.FullName;
            }
        }
        [XmlAttribute("DataType")]
        public string DataTypeString { get; set; }
        public Boolean CanEdit = false;
        public string OrSQL = "";
    }

    [Serializable()]
    public class DefaultDataField
    {
        public string Field;
        public string Value;
    }
}
