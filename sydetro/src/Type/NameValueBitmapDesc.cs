/*
 * Bundles a bitmap with a name, a value and a description string.
 */
using System;
using System.Xml.Serialization;


namespace sydetro.Type
{
    [Serializable]
    public class NameValueBitmapDesc
    {
        public NameValueBitmapDesc()
        {
        }

        public NameValueBitmapDesc(System.Drawing.Bitmap m_Bitmap, string m_Name, string m_Value, string m_Desc = "")
        {
            Bitmap = m_Bitmap;
            Name = m_Name;
            Value = m_Value;
            Desc = m_Desc;
        }

        /// <summary>
        /// The integer is stored as its ToString text. Both value constructors default the
        /// description to an empty string, while the parameterless one leaves it null.
        /// </summary>
        public NameValueBitmapDesc(System.Drawing.Bitmap m_Bitmap, string m_Name, int m_Value, string m_Desc = "")
        {
            Bitmap = m_Bitmap;
            Name = m_Name;
            Value = m_Value.ToString();
            Desc = m_Desc;
        }
        public System.Drawing.Bitmap Bitmap { get; set; }
        public string Name { get; set; } = null;
        public string Value { get; set; } = null;
        public string Desc { get; set; } = null;
    }
}
