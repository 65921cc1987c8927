/*
 * Keeps USB barcode reader options: whether the reader is used, optional byte-count and
 * read-address settings, the save and read addresses, and where scanned data is saved. It has the
 * serial barcode properties without the serial line parameters, so DataSaveLocation takes protobuf
 * tag 7 here. Setters record changes through ChangeObjectDetail and SetChanged before storing the
 * value. InitProperty restores defaults directly and clears the change state.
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
    public class USBBarCodeSetting : HwCommStruct
    {
        bool _UseBarCode = false;
        bool _UseReadByteCount = false;
        /// <summary>
        /// Limited by its ushort type to 0 through 65535, with no further check in the setter.
        /// </summary>
        ushort _ReadByteCount = 0;
        /// <summary>
        /// Both addresses default to null and are reset to null, so readers must handle a missing
        /// address.
        /// </summary>
        AddressData _SaveAddress = null;
        AddressData _ReadAddress = null;
        bool _UseReadAddress = false;
       
        BarCodeSaveLocation _DataSaveLocation = BarCodeSaveLocation.Device;

        /// <summary>
        /// Fills only the inherited metadata, with Version 1 and no history; values come from the
        /// field initializers.
        /// </summary>
        public USBBarCodeSetting()
        {
            StructID = "43154".ToUShort();
            ProductID = "SmartDesigner";
            StructVariable = "USBBarCodeSetting";
            StructName = "ProjectData - [특수기기 설정] - USB바코드";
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
        /// For AddressData, != compares references unless the type defines its own operator, so a
        /// distinct instance with the same content may still count as a change.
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
        /// IsRequired makes protobuf-net write even the Device default, and renumbering tag 7 would
        /// break reading saved data.
        /// </summary>
        [Category(""), Description("1:디바이스"), Localizable(true), Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public BarCodeSaveLocation DataSaveLocation { set { if (_DataSaveLocation != value) { if (ChangeObjectDetail(_DataSaveLocation, value)) SetChanged("DataSaveLocation", _DataSaveLocation, value); _DataSaveLocation = value; } } get { return _DataSaveLocation; } }

        /// <summary>
        /// Sets every field to its initializer value, bypassing the setters so nothing is recorded,
        /// then clears the tracking state last.
        /// </summary>
        public override void InitProperty()
        {
            _UseBarCode = false;
            _UseReadByteCount = false;
            _ReadByteCount = 0;
            _SaveAddress = null;
            _ReadAddress = null;
            _UseReadAddress = false;
            _DataSaveLocation = BarCodeSaveLocation.Device;
            ClearChanged();

        }

        #region MakeProperty

        /// <summary>
        /// Builds AllProperty from this class's own type.
        /// </summary>
        protected override void MakeProperty() { AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(USBBarCodeSetting)); }

        #endregion
    }
}
