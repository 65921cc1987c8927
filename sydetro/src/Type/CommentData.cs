/*
 * Holds one comment record (id, name, timestamp, text and flags) and can render its ID and Name as
 * one delimited string.
 */
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class CommentData
    {
        public string ID;
        public string Name;
        public string Datetime;
        public string Comment;
        public bool HaveData;

        public bool isMobile;

        /// <summary>
        /// Writes ID, the Var.spField separator and Name, then converts with ToTrim. Datetime and
        /// Comment are left out.
        /// </summary>
        public string ToSTR()
        {
            System.IO.StringWriter t = new System.IO.StringWriter();

            t.Write(ID);
            t.Write(Var.spField);
            t.Write(Name);
            return t.ToTrim("");
        }
    }
}
