/*
 * Holds one record made of four Screeninfo slots and a list of DeviceDetailInfo entries, on the
 * shared HwCommStruct base. The constructor sets fixed identity values. InitProperty resets the
 * slots and gives the device list a fresh instance. MakeProperty supplies property metadata for
 * this type. Each property setter reports a real change through ChangeObjectDetail and SetChanged
 * before storing the new value, and ProtoMember tags 1 to 5 fix each member's position in protobuf
 * data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContractAttribute()]
    public class DeviceCommInfo : HwCommStruct
    {
        public DeviceCommInfo()
        {
            // The identity values are constants for this class: StructID 43010 and Version 1 here,
            // while the other records in this document use their own IDs.
            this.StructID = 43010;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "DeviceCommInfo";
            this.StructName = "Project.inf파일 - 화면 정보, 접속기기 정보";
            this.StructDescription = "Project.inf파일 - 화면 정보(화면번호, 화면타이틀, 접속기기 정보(접속기기명, 코드)";
            this.Version = 1;
            // These only fill base-type members; nothing in this class reads them back.
            this.UseDBAutomation = HwDBAutomation.ManualCreate;
            this.TableName = "";
            this.UseHistory = false;
        }
        // Member Variables
        ///<summary>
        ///입력+출력 BaseScreenInfo
        ///</summary>
        private Screeninfo _BaseScreenInfo = null;
        ///<summary>
        ///입력+출력 WIndowsScreenInfo
        ///</summary>
        private Screeninfo _WIndowsScreenInfo = null;
        ///<summary>
        ///입력+출력 KeyScreenInfo
        ///</summary>
        private Screeninfo _KeyScreenInfo = null;
        ///<summary>
        ///입력+출력 OverlabScreenInfo
        ///</summary>
        private Screeninfo _OverlabScreenInfo = null;
        ///<summary>
        ///입력+출력 DeviceList
        ///</summary>
        private HwCommList<DeviceDetailInfo> _DeviceList = null;

        ///<summary>
        ///입력+출력 BaseScreenInfo
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public Screeninfo BaseScreenInfo
        {
            set
            {
                // Assigning the value already held does nothing. Otherwise ChangeObjectDetail
                // compares old and new, SetChanged runs only when it returns true, and the field
                // is overwritten in both cases. SetChanged has to come before the assignment
                // because it is handed the old value. The other four setters in this class follow
                // the same pattern.
                if (_BaseScreenInfo != value)
                {
                    // The ProtoMember attributes sit on the properties, so protobuf-net
                    // deserialization also writes through this setter and loaded values go through
                    // the same check.
                    if (this.ChangeObjectDetail(_BaseScreenInfo, value)) this.SetChanged("BaseScreenInfo", _BaseScreenInfo, value);
                    _BaseScreenInfo = value;
                }
            }
            get
            {
                return _BaseScreenInfo;
            }
        }

        ///<summary>
        ///입력+출력 WIndowsScreenInfo
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public Screeninfo WIndowsScreenInfo
        {
            set
            {
                if (_WIndowsScreenInfo != value)
                {
                    if (this.ChangeObjectDetail(_WIndowsScreenInfo, value)) this.SetChanged("WIndowsScreenInfo", _WIndowsScreenInfo, value);
                    _WIndowsScreenInfo = value;
                }
            }
            get
            {
                return _WIndowsScreenInfo;
            }
        }

        ///<summary>
        ///입력+출력 KeyScreenInfo
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(3, IsRequired = true)]
        public Screeninfo KeyScreenInfo
        {
            set
            {
                if (_KeyScreenInfo != value)
                {
                    if (this.ChangeObjectDetail(_KeyScreenInfo, value)) this.SetChanged("KeyScreenInfo", _KeyScreenInfo, value);
                    _KeyScreenInfo = value;
                }
            }
            get
            {
                return _KeyScreenInfo;
            }
        }

        ///<summary>
        ///입력+출력 OverlabScreenInfo
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(4, IsRequired = true)]
        public Screeninfo OverlabScreenInfo
        {
            set
            {
                if (_OverlabScreenInfo != value)
                {
                    if (this.ChangeObjectDetail(_OverlabScreenInfo, value)) this.SetChanged("OverlabScreenInfo", _OverlabScreenInfo, value);
                    _OverlabScreenInfo = value;
                }
            }
            get
            {
                return _OverlabScreenInfo;
            }
        }

        ///<summary>
        ///입력+출력 DeviceList
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(5, IsRequired = true)]
        public HwCommList<DeviceDetailInfo> DeviceList
        {
            set
            {
                if (_DeviceList != value)
                {
                    if (this.ChangeObjectDetail(_DeviceList, value)) this.SetChanged("DeviceList", _DeviceList, value);
                    _DeviceList = value;
                }
            }
            get
            {
                return _DeviceList;
            }
        }

        public override void InitProperty()
        {
            _BaseScreenInfo = null;
            _WIndowsScreenInfo = null;
            _KeyScreenInfo = null;
            _OverlabScreenInfo = null;
            // After a reset the list is a new empty instance, built with this object as its
            // argument, while the four Screeninfo slots go back to null.
            _DeviceList = new HwCommList<DeviceDetailInfo>(this);
            // Edits inside the list never call the property setter, so this callback reports them
            // instead. The list is passed as both old and new value because no earlier copy
            // exists. The lambda reads _DeviceList when it runs and ignores its argument.
            _DeviceList.PropertiChange = (ex) => { SetChanged("DeviceList", _DeviceList, _DeviceList); };
            // The fields above are written directly, not through the setters, so the reset goes
            // through neither ChangeObjectDetail nor SetChanged. ClearChanged runs once at the
            // end, after every field holds its reset value.
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Passes this class's own type, so the metadata matches these members; a copied class
            // must change the typeof argument.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceCommInfo));
        }
    }
}
