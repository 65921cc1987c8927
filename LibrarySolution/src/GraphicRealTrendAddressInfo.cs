/*
 * Holds one entry of a trend graph's address list: the line dash style, the line color, two
 * warning colors, and two address values. The colors are kept as System.Drawing.Color for callers
 * but are stored through private int properties that convert to and from ARGB. Each public setter
 * follows the same order: guard on equal, report old and new when ChangeObjectDetail allows, then
 * store. InitProperty restores the declared defaults and clears the change record.
 */
using ProtoBuf;
using sydetro.Type;
using System.Drawing;
using System;
#nullable disable warnings

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class GraphicRealTrendAddressInfo : HwCommStruct
    {
        private GraphicRealTrendLineType _LineDash = GraphicRealTrendLineType.Line;
        /// <summary>
        /// The default line color is opaque, with red 217, green 68 and blue 68. ToArgb packs it as
        /// 0xFFD94444, which as an int is -2538428.
        /// </summary>
        private Color _LineColor = Color.FromArgb(255, 217, 68, 68);
        private Color _WarningUpColor = Color.Black;
        private Color _WarningDownColor = Color.Black;
        private NumberTranser _Address = null;
        private AddressData _AddressEx = null;

        public GraphicRealTrendAddressInfo()
        {
            StructID = 43283;
            ProductID = "SmartDesigner";
            StructVariable = "GraphicRealTrendAddressInfo";
            StructName = "오브젝트 - 그래프 - 실시간 트렌드 - 대상 디바이스 정보";
            StructDescription = "디바이스 주소, 크기, 표시형태, 선모양, 선색상, 상한색, 하한색";
            Version = 6;
            UseDBAutomation = HwDBAutomation.OnlyLog;
            TableName = "";
            UseHistory = false;
        }

        #region [ 속성 ]
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public GraphicRealTrendLineType LineDash
        {
            get { return _LineDash; }
            set
            {
                if (_LineDash == value)
                    return;
                if (ChangeObjectDetail(_LineDash, value))
                    SetChanged(nameof(LineDash), _LineDash, value);
                _LineDash = value;
            }
        }
        /// <summary>
        /// This property has no ProtoMember of its own. Protobuf-net reads and writes it only
        /// through LineColorSerialized.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        public Color LineColor
        {
            get { return _LineColor; }
            set
            {
                // In System.Drawing, == on Color also compares the named-color state, not only
                // ARGB. For example, Color.Black and Color.FromArgb(Color.Black.ToArgb()) are
                // unequal here, so a value restored from storage passes this check and goes on to
                // ChangeObjectDetail.
                if (_LineColor == value)
                    return;
                if (ChangeObjectDetail(_LineColor, value))
                    SetChanged(nameof(LineColor), _LineColor, value);
                _LineColor = value;
            }
        }
        /// <summary>
        /// The getter packs alpha, red, green and blue into one int, with alpha in the top byte, so
        /// any opaque color is negative. The setter rebuilds the color with FromArgb(int) and goes
        /// through LineColor, so loading a stored value runs the same change check as an edit.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        int LineColorSerialized
        {
            get { return LineColor.ToArgb(); }
            set { LineColor = Color.FromArgb(value); }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        public Color WarningUpColor
        {
            get { return _WarningUpColor; }
            set
            {
                if (_WarningUpColor == value)
                    return;
                if (ChangeObjectDetail(_WarningUpColor, value))
                    SetChanged(nameof(WarningUpColor), _WarningUpColor, value);
                _WarningUpColor = value;
            }
        }
        /// <summary>
        /// This stores WarningUpColor under tag 3, using the same ARGB packing as
        /// LineColorSerialized.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        int WarningUpColorSerialized
        {
            get { return WarningUpColor.ToArgb(); }
            set { WarningUpColor = Color.FromArgb(value); }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        public Color WarningDownColor
        {
            get { return _WarningDownColor; }
            set
            {
                if (_WarningDownColor == value)
                    return;
                if (ChangeObjectDetail(_WarningDownColor, value))
                    SetChanged(nameof(WarningDownColor), _WarningDownColor, value);
                _WarningDownColor = value;
            }
        }
        /// <summary>
        /// This stores WarningDownColor under tag 4. Its default, Color.Black, is written as
        /// 0xFF000000 and comes back as an unnamed color with the same ARGB.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        int WarningDownColorSerialized
        {
            get { return WarningDownColor.ToArgb(); }
            set { WarningDownColor = Color.FromArgb(value); }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("디바이스 주소, 크기, 표시 형태")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public NumberTranser Address
        {
            get { return _Address; }
            set
            {
                if (_Address == value)
                    return;
                if (ChangeObjectDetail(_Address, value))
                    SetChanged(nameof(Address), _Address, value);
                _Address = value;
            }
        }
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public AddressData AddressEx
        {
            get { return _AddressEx; }
            set
            {
                if (_AddressEx == value)
                    return;
                if (ChangeObjectDetail(_AddressEx, value))
                    SetChanged(nameof(AddressEx), _AddressEx, value);
                _AddressEx = value;
            }
        }

        #endregion


        #region [ 함수]
        /// <summary>
        /// The values match the field initializers, and the fields are written directly, so no
        /// SetChanged call is made. ClearChanged runs last, leaving no recorded changes.
        /// </summary>
        public override void InitProperty()
        {
            _LineDash = GraphicRealTrendLineType.Line;
            _LineColor = Color.FromArgb(255, 217, 68, 68);
            _WarningUpColor = Color.Black;
            _WarningDownColor = Color.Black;
            _Address = null;
            _AddressEx = null;
            ClearChanged();
        }

        /// <summary>
        /// AllProperty is built from this class's own type, so it lists these six public properties
        /// and whatever the base class exposes.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(GraphicRealTrendAddressInfo));

        }

        #endregion

    }
}
