/*
 * Wraps a single list of DeviceSetting entries in an HwCommStruct record with its own fixed
 * identity values. InitProperty gives the list a fresh instance and a callback for edits made
 * inside it. The AllDevice setter reports replacement of the whole list through ChangeObjectDetail
 * and SetChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContractAttribute()]
    public class DeviceCommconf : HwCommStruct
    {
        public DeviceCommconf()
        {
            this.StructID = 43028;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "DeviceCommconf";
            this.StructName = "접속기기 정보";
            this.StructDescription = "설정된 접속기기 정보";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.ManualCreate;
            this.TableName = "";
            this.UseHistory = false;
        }
        // Member Variables
        ///<summary>
        ///입력+출력 접속기기 정보 구조체 배열
        ///</summary>
        private HwCommList<DeviceSetting> _AllDevice = null;

        ///<summary>
        ///입력+출력 접속기기 정보 구조체 배열
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute("접속기기 정보 구조체 배열"), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public HwCommList<DeviceSetting> AllDevice
        {
            set
            {
                // Setting the list already held is ignored. SetChanged receives the previous list
                // before the field is overwritten.
                if (_AllDevice != value)
                {
                    if (this.ChangeObjectDetail(_AllDevice, value)) this.SetChanged("AllDevice", _AllDevice, value);
                    _AllDevice = value;
                }
            }
            get
            {
                return _AllDevice;
            }
        }

        public override void InitProperty()
        {
            _AllDevice = new HwCommList<DeviceSetting>(this);
            // Item edits bypass the setter, so this callback records them under AllDevice, with
            // the list as both old and new value.
            _AllDevice.PropertiChange = (ex) => { SetChanged("AllDevice", _AllDevice, _AllDevice); };
            this.ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Uses this class's own type for the metadata lookup.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceCommconf));
        }
    }
}
