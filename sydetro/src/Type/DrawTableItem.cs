/*
 * Describes one header, data and unit cell of a drawn table, with its alignment and brushes, and
 * serializes it with protobuf. Brushes cannot go on the wire directly, so they are ignored. Two
 * private nullable ARGB properties carry their colors instead: reading turns a SolidBrush into its
 * ARGB int, and writing rebuilds a SolidBrush. The constructors cover text-only, fully colored and
 * data-colored cells.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable]
    [ProtoContract]
    public class DrawTableItem
    {
        [ProtoMember(10, IsRequired = true)] public string HeaderText = null;
        [ProtoMember(20, IsRequired = true)] public string DataText = null;
        [ProtoMember(30, IsRequired = true)] public string UnitText = null;
        [ProtoMember(40, IsRequired = true)] public HorizontalAlignment DataAlign = HorizontalAlignment.Left;
        [ProtoIgnore] public Brush HeaderColor = Brushes.DimGray;
        [ProtoIgnore] public Brush DataColor = Brushes.Black;

        [ProtoMember(50, IsRequired = true)]
        private int? HeaderColorArgb
        {
            // Yields null for any brush that is not a SolidBrush, so such a color is not written.
            // The DimGray default is a SolidBrush and serializes as its ARGB value.
            get { return ArgbOf(HeaderColor); }
            // A null on read keeps the current brush, so a missing color leaves the default. A
            // value such as -16777216 (opaque black) becomes a new SolidBrush.
            set { if (value.HasValue) HeaderColor = new SolidBrush(Color.FromArgb(value.Value)); }
        }

        [ProtoMember(60, IsRequired = true)]
        private int? DataColorArgb
        {
            get { return ArgbOf(DataColor); }
            set { if (value.HasValue) DataColor = new SolidBrush(Color.FromArgb(value.Value)); }
        }

        private static int? ArgbOf(Brush brush)
        {
            SolidBrush solid = brush as SolidBrush;
            return solid == null ? (int?)null : solid.Color.ToArgb();
        }
        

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
        /// Leaves UnitText null and DataAlign at Left, and keeps the DimGray header brush.
        /// </summary>
        public DrawTableItem(string _HeaderText, string _DataText, Brush _DataColor)
        {
            this.HeaderText = _HeaderText;
            this.DataText = _DataText;
            this.DataColor = _DataColor;
        }
    }
}
