using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// One labelled table cell: header, data text, unit, alignment and two brushes. Protobuf field
    /// numbers 10 to 60 identify the members on the wire, so keep them stable when editing.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class DrawTableItem
    {
        [ProtoMember(10, IsRequired = true)] public string HeaderText = null;
        [ProtoMember(20, IsRequired = true)] public string DataText = null;
        [ProtoMember(30, IsRequired = true)] public string UnitText = null;
        [ProtoMember(40, IsRequired = true)] public HorizontalAlignment DataAlign = HorizontalAlignment.Left;
        /// <summary>
        /// HeaderColor and DataColor stay DimGray and Black unless the six-argument constructor
        /// supplies other brushes.
        /// </summary>
        [ProtoMember(50, IsRequired = true)] public Brush HeaderColor = Brushes.DimGray;
        [ProtoMember(60, IsRequired = true)] public Brush DataColor = Brushes.Black;
        

        public DrawTableItem()
        {

        }
        public DrawTableItem(string _HeaderText, string _DataText, string _UnitText = "", HorizontalAlignment _DataAlign = HorizontalAlignment.Left)
        {
            this.HeaderText = _HeaderText;
            this.DataText = _DataText;
            this.UnitText = _UnitText;
            this.DataAlign = _DataAlign;

        }


        public DrawTableItem(string _HeaderText, string _DataText, string _UnitText, HorizontalAlignment _DataAlign, Brush _HeaderColor, Brush _DataColor)
        {
            this.HeaderText = _HeaderText;
            this.DataText = _DataText;
            this.UnitText = _UnitText;
            this.DataAlign = _DataAlign;
            this.HeaderColor = _HeaderColor;
            this. DataColor = _DataColor;
        }

        /// <summary>
        /// UnitText stays null and DataAlign stays Left here. Only the data brush is overridden.
        /// </summary>
        public DrawTableItem(string _HeaderText, string _DataText, Brush _DataColor)
        {
            this.HeaderText = _HeaderText;
            this.DataText = _DataText;
            this.DataColor = _DataColor;
        }
    }
}
