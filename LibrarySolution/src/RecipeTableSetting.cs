/*
 * Describes a recipe editor's table layout: column and row counts, row height, per-column widths,
 * line color and thickness, and two CharDisplay references. Every public setter skips equal
 * values, records through ChangeObjectDetail and SetChanged, and then stores. Color has no
 * protobuf mapping of its own, so a private int property carries it as ARGB under tag 7 while the
 * public TableLineColor stays untagged. InitProperty restores the numeric and color defaults,
 * allocates the ColumnWidth list, wires its change callback and clears the change log.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using sydetro.Type;
using ProtoBuf;
using System.Drawing;

namespace LibrarySolution
{
    [Serializable()]
    [ProtoContract]
    public class RecipeTableSetting: HwCommStruct  
    {
        public RecipeTableSetting()
        {
            StructID = 43432;
            ProductID = "SmartDesigner";
            StructVariable = "RecipeTableSetting";
            StructName = "주요 공통 블록 - 레시피 편집기 - 표서식";
            StructDescription = "";
			Version = 1;
            UseDBAutomation = HwDBAutomation.TableAndHistoryTable;
            TableName = "";
            UseHistory = false;
        }
        /// <summary>
        /// No code in this class ties the default 5 columns and 5 rows to the length of
        /// ColumnWidth, which is empty after InitProperty.
        /// </summary>
        int _ColumnNumber = 5;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public int ColumnNumber
        {
            get { return _ColumnNumber; }
            set
            {
                if (_ColumnNumber != value)
                {
                    if (ChangeObjectDetail(_ColumnNumber, value)) SetChanged("ColumnNumber", _ColumnNumber, value);
                    _ColumnNumber = value;
                }
            }
        }
        int _RowNumber = 5;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int RowNumber
        {
            get { return _RowNumber; }
            set
            {
                if (_RowNumber != value)
                {
                    if (ChangeObjectDetail(_RowNumber, value)) SetChanged("RowNumber", _RowNumber, value);
                    _RowNumber = value;
                }
            }
        }
        CharDisplay _RowCharDisplayDelete = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public CharDisplay RowCharDisplayDelete
        {
            get { return _RowCharDisplayDelete; }
            set
            {
                if (_RowCharDisplayDelete != value)
                {
                    if (ChangeObjectDetail(_RowCharDisplayDelete, value)) SetChanged("RowCharDisplayDelete", _RowCharDisplayDelete, value);
                    _RowCharDisplayDelete = value;
                }
            }
        }
        /// <summary>
        /// RowHeight is a double while TableLineThickness is an int. Their defaults, 25 and 1, are
        /// the values InitProperty restores.
        /// </summary>
        double _RowHeight = 25;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public double RowHeight
        {
            get { return _RowHeight; }
            set
            {
                if (_RowHeight != value)
                {
                    if (ChangeObjectDetail(_RowHeight, value)) SetChanged("RowHeight", _RowHeight, value);
                    _RowHeight = value;
                }
            }
        }
        CharDisplay _ColumnCharDisplayDelete = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public CharDisplay ColumnCharDisplayDelete
        {
            get { return _ColumnCharDisplayDelete; }
            set
            {
                if (_ColumnCharDisplayDelete != value)
                {
                    if (ChangeObjectDetail(_ColumnCharDisplayDelete, value)) SetChanged("ColumnCharDisplayDelete", _ColumnCharDisplayDelete, value);
                    _ColumnCharDisplayDelete = value;
                }
            }
        }
        /// <summary>
        /// Null until InitProperty runs. The setter swaps in a whole new list and does not attach a
        /// PropertiChange handler to it.
        /// </summary>
        HwCommList<double> _ColumnWidth = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public HwCommList<double> ColumnWidth
        {
            get { return _ColumnWidth; }
            set
            {
                if (_ColumnWidth != value)
                {
                    if (ChangeObjectDetail(_ColumnWidth, value)) SetChanged("ColumnWidth", _ColumnWidth, value);
                    _ColumnWidth = value;
                }
            }
        }
        Color _TableLineColor = Color.Black;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        public Color TableLineColor
        {
            get { return _TableLineColor; }
            set
            {
                if (_TableLineColor != value)
                {
                    if (ChangeObjectDetail(_TableLineColor, value)) SetChanged("TableLineColor", _TableLineColor, value);
                    _TableLineColor = value;
                }
            }
        }
        /// <summary>
        /// Private, so only protobuf-net uses it. The getter packs TableLineColor into one int with
        /// ToArgb; for example, Color.Black is written as -16777216 (0xFF000000). The setter
        /// rebuilds the color with FromArgb and goes through the public setter, so deserialization
        /// is change-tracked.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        int TableLineColorSerialized
        {
            get { return TableLineColor.ToArgb(); }
            // Color equality also compares named-color state, so FromArgb(-16777216) does not
            // equal Color.Black. Reading the default back therefore passes the guard and may
            // record a change.
            set { TableLineColor = Color.FromArgb(value); }
        }
        int _TableLineThickness = 1;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public int TableLineThickness
        {
            get { return _TableLineThickness; }
            set
            {
                if (_TableLineThickness != value)
                {
                    if (ChangeObjectDetail(_TableLineThickness, value)) SetChanged("TableLineThickness", _TableLineThickness, value);
                    _TableLineThickness = value;
                }
            }
        }
        public override void InitProperty()
        {
            _ColumnNumber = 5;
            _RowNumber = 5;
            _RowCharDisplayDelete = null;
            _RowHeight = 25;
            _ColumnCharDisplayDelete = null;
            // A new list, created with this instance as its argument, replaces any previous one,
            // so after a reset the table holds no column widths.
            _ColumnWidth = new HwCommList<double>(this);
            // Edits inside the list bypass the ColumnWidth setter, so this callback reports them.
            // Old and new are the same list because the list is changed in place.
            _ColumnWidth.PropertiChange = (ex) => { SetChanged("ColumnWidth", _ColumnWidth, _ColumnWidth); };
            _TableLineColor = Color.Black;
            _TableLineThickness = 1;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(RecipeTableSetting));
        }
    }
}
