/*
 * Pairs a numeric code, starting at 0, with a message, starting empty.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using ProtoBuf;

namespace sydetro.Type
{
    public class CodeResult
    {
        public int Code = 0;
        public string Message = "";

    }
}
