/*
 * Holds a program field's name, value and edit flag. Its Type is saved as the DataTypeString XML
 * attribute and rebuilt with Type.GetType on read.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable()]
    public class DefProgramField
    {
        public string Field;
        public string Value;
        [XmlIgnore()]
        public System.Type DataType
        {
            get
            {
                // Missing names and names that cannot be resolved both return null instead of
                // throwing.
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
                // Null is ignored, so the previous type name stays.
                if (value != default(System.Type)) DataTypeString = value.FullName;
            }
        }
        [XmlAttribute("DataType")]
        public string DataTypeString { get; set; }
        public bool CanEdit = false;

    }
}
