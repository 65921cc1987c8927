/*
 * Keeps serial barcode reader options: whether the reader is used, optional byte-count and
 * read-address settings, the save and read addresses, where scanned data is saved, and the line
 * parameters baud rate, data bits, flow control, parity and stop bits. It uses the tracked-setter
 * pattern. Unchanged values are ignored, and ChangeObjectDetail decides whether SetChanged records
 * old and new values. The field is assigned afterwards either way. InitProperty restores the
 * initializer defaults directly and then calls ClearChanged.
 */
using sydetro;
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoContract]
    public class SerialBarCodeSetting : HwCommStruct
    {
        bool _UseBarCode = false;
        bool _UseReadByteCount = false;
        /// <summary>
        /// As a ushort the count is limited to 0 through 65535; the setter adds no range check, and
        /// nothing here ties it to UseReadByteCount.
        /// </summary>
        ushort _ReadByteCount = 0;
        /// <summary>
        /// Both addresses start null and InitProperty sets them back to null, so code reading
        /// SaveAddress or ReadAddress must handle a missing address.
        /// </summary>
        AddressData _SaveAddress = null;
        AddressData _ReadAddress = null;
        bool _UseReadAddress = false;
        /// <summary>
        /// Line defaults are B300, seven data bits, no flow control, no parity and one stop bit.
        /// InitProperty repeats exactly these values, so changing a default means changing both
        /// places.
        /// </summary>
        Baud _Bitrate = Baud.B300;
        DataBit _DataBit = DataBit.DataBit7;
        SerialFlowControl _FlowControl = SerialFlowControl.None;
        ParityType _Parity = ParityType.NONE;
        StopBit _StopBit = StopBit.StopBit1;
        BarCodeSaveLocation _DataSaveLocation = BarCodeSaveLocation.Device;

        /// <summary>
        /// Sets only the inherited metadata (identifier, product and struct names, Version 1,
        /// database automation, no history); property values come from the field initializers.
        /// </summary>
        public SerialBarCodeSetting()
        {
            StructID = "43149".ToUShort();
            ProductID = "SmartDesigner";
            StructVariable = "SerialBarCodeSetting";
            StructName = "ProjectData - [특수기기 설정] - 시리얼 바코드";
            StructDescription = "[공통설정]-[프로젝트 속성]-[특수기기설정]";
            Version = 1;
            UseDBAutomation = HwDBAutomation.Support_Use;
            TableName = "";
            UseHistory = false;
        }
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseBarCode { set { if (_UseBarCode != value) { if (ChangeObjectDetail(_UseBarCode, value)) SetChanged("UseBarCode", _UseBarCode, value); _UseBarCode = value; } } get { return _UseBarCode; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public bool UseReadByteCount { set { if (_UseReadByteCount != value) { if (ChangeObjectDetail(_UseReadByteCount, value)) SetChanged("UseReadByteCount", _UseReadByteCount, value); _UseReadByteCount = value; } } get { return _UseReadByteCount; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public ushort ReadByteCount { set { if (_ReadByteCount != value) { if (ChangeObjectDetail(_ReadByteCount, value)) SetChanged("ReadByteCount", _ReadByteCount, value); _ReadByteCount = value; } } get { return _ReadByteCount; } }
        
        /// <summary>
        /// The != test compares references unless AddressData defines its own operator, so a
        /// different instance holding the same address can still be recorded as a change.
        /// </summary>
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public AddressData SaveAddress { set { if (_SaveAddress != value) { if (ChangeObjectDetail(_SaveAddress, value)) SetChanged("SaveAddress", _SaveAddress, value); _SaveAddress = value; } } get { return _SaveAddress; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public AddressData ReadAddress { set { if (_ReadAddress != value) { if (ChangeObjectDetail(_ReadAddress, value)) SetChanged("ReadAddress", _ReadAddress, value); _ReadAddress = value; } } get { return _ReadAddress; } }
        
        [Category(""),Description(""),Localizable(true),Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public bool UseReadAddress { set { if (_UseReadAddress != value) { if (ChangeObjectDetail(_UseReadAddress, value)) SetChanged("UseReadAddress", _UseReadAddress, value); _UseReadAddress = value; } } get { return _UseReadAddress; } }
        
        /// <summary>
        /// Tags 7 to 11 hold the serial line settings. With IsRequired, protobuf-net writes them
        /// even at their default values, and renumbering any tag breaks reading data saved before.
        /// </summary>
        [Category(""),Description("Enum값 상세설명 참고"),Localizable(true),Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public Baud Bitrate { set { if (_Bitrate != value) { if (ChangeObjectDetail(_Bitrate, value)) SetChanged("Bitrate", _Bitrate, value); _Bitrate = value; } } get { return _Bitrate; } }

        [Category(""), Description("1:7, 2:8"), Localizable(true), Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public DataBit DataBit { set { if (_DataBit != value) { if (ChangeObjectDetail(_DataBit, value)) SetChanged("DataBit", _DataBit, value); _DataBit = value; } } get { return _DataBit; } }

        [Category(""), Description("0:None, 1:XON/XOFF, 2:DSR/STR"), Localizable(true), Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public SerialFlowControl FlowControl { set { if (_FlowControl != value) { if (ChangeObjectDetail(_FlowControl, value)) SetChanged("FlowControl", _FlowControl, value); _FlowControl = value; } } get { return _FlowControl; } }

        [Category(""), Description("0:없음, 1:홀수, 2:짝수"), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public ParityType Parity { set { if (_Parity != value) { if (ChangeObjectDetail(_Parity, value)) SetChanged("Parity", _Parity, value); _Parity = value; } } get { return _Parity; } }

        [Category(""), Description("1:1, 2:2"), Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public StopBit StopBit { set { if (_StopBit != value) { if (ChangeObjectDetail(_StopBit, value)) SetChanged("StopBit", _StopBit, value); _StopBit = value; } } get { return _StopBit; } }

        [Category(""), Description("1:디바이스"), Localizable(true), Browsable(true)]
        [ProtoMember(12, IsRequired = true)]
        public BarCodeSaveLocation DataSaveLocation { set { if (_DataSaveLocation != value) { if (ChangeObjectDetail(_DataSaveLocation, value)) SetChanged("DataSaveLocation", _DataSaveLocation, value); _DataSaveLocation = value; } } get { return _DataSaveLocation; } }

        /// <summary>
        /// This class owns no lists, so the reset only reassigns plain values and null addresses,
        /// with no change callbacks to hook.
        /// </summary>
        public override void InitProperty()
        {
            _UseBarCode = false;
            _UseReadByteCount = false;
            _ReadByteCount = 0;
            _SaveAddress = null;
            _ReadAddress = null;
            _UseReadAddress = false;
            _Bitrate = Baud.B300;
            _DataBit = DataBit.DataBit7;
            _FlowControl = SerialFlowControl.None;
            _Parity = ParityType.NONE;
            _StopBit = StopBit.StopBit1;
            _DataSaveLocation = BarCodeSaveLocation.Device;
            // Clears change tracking only after every field holds its default, so the reset leaves
            // nothing recorded.
            ClearChanged();

        }

        #region MakeProperty

        /// <summary>
        /// Builds AllProperty from this class's own type.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SerialBarCodeSetting)); }

        #endregion
    }
}
