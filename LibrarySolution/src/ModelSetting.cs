/*
 * Holds the settings record of one device model: name, series and ID, screen resolution, color and
 * memory text, localized descriptions, supported languages, PLCDeviceInfo entries, file names and
 * two communication settings. Sixteen properties carry ProtoMember tags 1 to 16 and use the same
 * change-reporting setter pattern as the other records here. ScreenVerticalDirection and the
 * computed Resolution have no tag and report no changes. InitProperty resets the tagged fields and
 * gives the three list fields fresh instances that report edits made inside them. MakeProperty
 * supplies metadata for this type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContractAttribute()]
    public class ModelSetting : HwCommStruct
    {
        public ModelSetting()
        {
            // Version is 15 here against 1 in the other records. Unlike them, this constructor
            // leaves UseDBAutomation, TableName and UseHistory at whatever values the base type
            // gives them.
            this.StructID = 43018;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ModelSetting";
            this.StructName = "ProjectData - [공통설정] -[기기설정] - 모델정보";
            this.StructDescription = "";
            this.Version = 15;
        }
        // Member Variables
        ///<summary>
        ///입력+출력 ModelName
        ///</summary>
        private string _ModelName = null;
        ///<summary>
        ///입력+출력 SeriesName
        ///</summary>
        private string _SeriesName = null;
        ///<summary>
        ///입력+출력 ModelID
        ///</summary>
        private ushort _ModelID = 0;
        ///<summary>
        ///입력+출력 [에디터용] 업로드 시 필요.
        ///</summary>
        private string _ImageFilePath = null;

        ///<summary>
        ///입력+출력 ScreenVerticalDirection
        ///</summary>
        public bool ScreenVerticalDirection
        {
            // ScreenVerticalDirection has no ProtoMember tag, so protobuf-net neither writes nor
            // reads it. Its setter reports no change, and InitProperty does not touch it, so it
            // keeps its value across a reset.
            get;
            set;
        }

        ///<summary>
        ///입력+출력 ModelName
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public string ModelName
        {
            set
            {
                // As in every tagged setter in this class, an unchanged value is ignored and
                // SetChanged gets the old value before the overwrite. The overwrite happens even
                // when ChangeObjectDetail returns false.
                if (_ModelName != value)
                {
                    if (this.ChangeObjectDetail(_ModelName, value)) this.SetChanged("ModelName", _ModelName, value);
                    _ModelName = value;
                }
            }
            get
            {
                return _ModelName;
            }
        }

        ///<summary>
        ///입력+출력 SeriesName
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public string SeriesName
        {
            set
            {
                if (_SeriesName != value)
                {
                    if (this.ChangeObjectDetail(_SeriesName, value)) this.SetChanged("SeriesName", _SeriesName, value);
                    _SeriesName = value;
                }
            }
            get
            {
                return _SeriesName;
            }
        }

        ///<summary>
        ///입력+출력 ModelID
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public ushort ModelID
        {
            set
            {
                // ModelID is a ushort, so only 0 to 65535 can be stored; 0 is also its reset
                // value.
                if (_ModelID != value)
                {
                    if (this.ChangeObjectDetail(_ModelID, value)) this.SetChanged("ModelID", _ModelID, value);
                    _ModelID = value;
                }
            }
            get
            {
                return _ModelID;
            }
        }

        ///<summary>
        ///입력+출력 [에디터용] 업로드 시 필요.
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute("[에디터용] 업로드 시 필요."), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public string ImageFilePath
        {
            set
            {
                if (_ImageFilePath != value)
                {
                    if (this.ChangeObjectDetail(_ImageFilePath, value)) this.SetChanged("ImageFilePath", _ImageFilePath, value);
                    _ImageFilePath = value;
                }
            }
            get
            {
                return _ImageFilePath;
            }
        }

        ///<summary>
        ///입력+출력 ResolutionsWidth
        ///</summary>
        private int _ResolutionsWidth = 0;

        /// <summary>
        /// Tags 5 and 6 continue after the first four members. Tag numbers identify members in
        /// protobuf data, so renumbering them would send existing saved values to the wrong
        /// properties.
        /// </summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public int ResolutionsWidth
        {
            set
            {
                // Plain int comparison, so setting the same width twice does nothing; no range
                // check is applied to the value.
                if (_ResolutionsWidth != value)
                {
                    if (this.ChangeObjectDetail(_ResolutionsWidth, value)) this.SetChanged("ResolutionsWidth", _ResolutionsWidth, value);
                    _ResolutionsWidth = value;
                }
            }
            get
            {
                return _ResolutionsWidth;
            }
        }

        ///<summary>
        ///입력+출력 ResolutionsHeight
        ///</summary>
        private int _ResolutionsHeight = 0;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(6, IsRequired = true)]
        public int ResolutionsHeight
        {
            // A change to either dimension shows up in the text Resolution returns on its next
            // read, since that text is not cached.
            set
            {
                if (_ResolutionsHeight != value)
                {
                    if (this.ChangeObjectDetail(_ResolutionsHeight, value)) this.SetChanged("ResolutionsHeight", _ResolutionsHeight, value);
                    _ResolutionsHeight = value;
                }
            }
            get
            {
                return _ResolutionsHeight;
            }
        }

        ///<summary>
        ///입력+출력 Resolution
        ///</summary>
        public string Resolution
        {
            // Built fresh on each read from the two dimensions: width 800 and height 480 give "800
            // * 480", and the reset values give "0 * 0". It has no setter and no tag, so
            // protobuf-net never stores it and it is never reported as changed by itself.
            get
            {
                return ResolutionsWidth.ToString() + " * " + ResolutionsHeight.ToString();
            }
        }

        ///<summary>
        ///입력+출력 Colors
        ///</summary>
        private string _Colors = null;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(7, IsRequired = true)]
        public string Colors
        {
            set
            {
                if (_Colors != value)
                {
                    if (this.ChangeObjectDetail(_Colors, value)) this.SetChanged("Colors", _Colors, value);
                    _Colors = value;
                }
            }
            get
            {
                return _Colors;
            }
        }

        ///<summary>
        ///입력+출력 Memory
        ///</summary>
        private string _Memory = null;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(8, IsRequired = true)]
        public string Memory
        {
            set
            {
                if (_Memory != value)
                {
                    if (this.ChangeObjectDetail(_Memory, value)) this.SetChanged("Memory", _Memory, value);
                    _Memory = value;
                }
            }
            get
            {
                return _Memory;
            }
        }

        ///<summary>
        ///입력+출력 [에디터용] 모델 설명 (다국어 지원)
        ///</summary>
        private HwCommList<NameValueData> _LangDescription = null;

        /// <summary>
        /// This setter stores the list it is given as it is and attaches no PropertiChange
        /// callback. Only the list created in InitProperty gets one.
        /// </summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute("[에디터용] 모델 설명 (다국어 지원)"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(9, IsRequired = true)]
        public HwCommList<NameValueData> LangDescription
        {
            set
            {
                if (_LangDescription != value)
                {
                    if (this.ChangeObjectDetail(_LangDescription, value)) this.SetChanged("LangDescription", _LangDescription, value);
                    _LangDescription = value;
                }
            }
            get
            {
                return _LangDescription;
            }
        }

        ///<summary>
        ///입력+출력 SupportLangs
        ///</summary>
        private string _SupportLangs = null;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(10, IsRequired = true)]
        public string SupportLangs
        {
            set
            {
                if (_SupportLangs != value)
                {
                    if (this.ChangeObjectDetail(_SupportLangs, value)) this.SetChanged("SupportLangs", _SupportLangs, value);
                    _SupportLangs = value;
                }
            }
            get
            {
                return _SupportLangs;
            }
        }

        ///<summary>
        ///입력+출력 [내부 디바이스 정보 (Internal)]
        ///</summary>
        private HwCommList<PLCDeviceInfo> _AddressSetting = null;

        /// <summary>
        /// Tag 11 holds PLCDeviceInfo entries. Like the other two list properties, it is an empty
        /// list rather than null after InitProperty.
        /// </summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute("내부 디바이스 정보 (Internal)"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(11, IsRequired = true)]
        public HwCommList<PLCDeviceInfo> AddressSetting
        {
            set
            {
                if (_AddressSetting != value)
                {
                    if (this.ChangeObjectDetail(_AddressSetting, value)) this.SetChanged("AddressSetting", _AddressSetting, value);
                    _AddressSetting = value;
                }
            }
            get
            {
                return _AddressSetting;
            }
        }

        ///<summary>
        ///입력+출력 [에디터용] 문자열 배열 (경로 + 접속기기 파일명(확장자))
        ///</summary>
        private HwCommList<string> _DeviceListPath = null;

        /// <summary>
        /// Items are plain strings; nothing here checks them for duplicates or for files that
        /// exist.
        /// </summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute("[에디터용] 문자열 배열 (경로 + 접속기기 파일명(확장자))"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(12, IsRequired = true)]
        public HwCommList<string> DeviceListPath
        {
            set
            {
                if (_DeviceListPath != value)
                {
                    if (this.ChangeObjectDetail(_DeviceListPath, value)) this.SetChanged("DeviceListPath", _DeviceListPath, value);
                    _DeviceListPath = value;
                }
            }
            get
            {
                return _DeviceListPath;
            }
        }

        ///<summary>
        ///입력+출력 SystemTagFileName
        ///</summary>
        private string _SystemTagFileName = null;

        /// <summary>
        /// Tags 13 to 16 hold two file names and two communication setting objects. The objects are
        /// null after a reset, so code reading them must handle null.
        /// </summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute("시스템 태그 정보가 있는 실제 참조파일명"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(13, IsRequired = true)]
        public string SystemTagFileName
        {
            set
            {
                if (_SystemTagFileName != value)
                {
                    if (this.ChangeObjectDetail(_SystemTagFileName, value)) this.SetChanged("SystemTagFileName", _SystemTagFileName, value);
                    _SystemTagFileName = value;
                }
            }
            get
            {
                return _SystemTagFileName;
            }
        }

        ///<summary>
        ///입력+출력 ReferenceComm
        ///</summary>
        private RefComSetting _ReferenceComm = null;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(14, IsRequired = true)]
        public RefComSetting ReferenceComm
        {
            set
            {
                // The settings objects are compared with !=. Unless their types define that
                // operator, this is a reference check, so assigning back the same instance after
                // editing it in place records nothing.
                if (_ReferenceComm != value)
                {
                    if (this.ChangeObjectDetail(_ReferenceComm, value)) this.SetChanged("ReferenceComm", _ReferenceComm, value);
                    _ReferenceComm = value;
                }
            }
            get
            {
                return _ReferenceComm;
            }
        }

        ///<summary>
        ///입력+출력 PLCReferenceComm
        ///</summary>
        private RefPLCComSetting _PLCReferenceComm = null;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(15, IsRequired = true)]
        public RefPLCComSetting PLCReferenceComm
        {
            set
            {
                if (_PLCReferenceComm != value)
                {
                    if (this.ChangeObjectDetail(_PLCReferenceComm, value)) this.SetChanged("PLCReferenceComm", _PLCReferenceComm, value);
                    _PLCReferenceComm = value;
                }
            }
            get
            {
                return _PLCReferenceComm;
            }
        }

        ///<summary>
        ///입력+출력 SystemDeviceFileName
        ///</summary>
        private string _SystemDeviceFileName = null;

        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(16, IsRequired = true)]
        public string SystemDeviceFileName
        {
            set
            {
                if (_SystemDeviceFileName != value)
                {
                    if (this.ChangeObjectDetail(_SystemDeviceFileName, value)) this.SetChanged("SystemDeviceFileName", _SystemDeviceFileName, value);
                    _SystemDeviceFileName = value;
                }
            }
            get
            {
                return _SystemDeviceFileName;
            }
        }

        /// <summary>
        /// Scalar and string fields return to 0 or null and the two settings objects to null. The
        /// three lists get new instances built with this object as their argument, and
        /// ScreenVerticalDirection is left as it was.
        /// </summary>
        public override void InitProperty()
        {
            _ModelName = null;
            _SeriesName = null;
            _ModelID = 0;
            _ImageFilePath = null;
            _ResolutionsWidth = 0;
            _ResolutionsHeight = 0;
            _Colors = null;
            _Memory = null;
            _LangDescription = new HwCommList<NameValueData>(this);
            // Each list gets its own callback naming its own property, so an edit inside that list
            // is recorded under the right name. The list is passed as both old and new value
            // because nothing holds its earlier contents.
            _LangDescription.PropertiChange = (ex) => { SetChanged("LangDescription", _LangDescription, _LangDescription); };
            _SupportLangs = null;
            _AddressSetting = new HwCommList<PLCDeviceInfo>(this);
            _AddressSetting.PropertiChange = (ex) => { SetChanged("AddressSetting", _AddressSetting, _AddressSetting); };
            _DeviceListPath = new HwCommList<string>(this);
            _DeviceListPath.PropertiChange = (ex) => { SetChanged("DeviceListPath", _DeviceListPath, _DeviceListPath); };
            _SystemTagFileName = null;
            _ReferenceComm = null;
            _PLCReferenceComm = null;
            _SystemDeviceFileName = null;
            // Every field above is set directly, bypassing the setters, so the reset records
            // nothing through SetChanged. ClearChanged then runs once, after all fields hold their
            // reset values.
            this.ClearChanged();
        }


        protected override void MakeProperty()
        {
            // Takes this class's own type; keep the typeof argument in step with the class name.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ModelSetting));
        }
    }
}
