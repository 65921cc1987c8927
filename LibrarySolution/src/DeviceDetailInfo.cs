/*
 * Describes one entry of the device list held by DeviceCommInfo: a PLC model name and a numeric
 * model ID, tagged 1 and 2 for protobuf. Both properties sit behind change-reporting setters.
 * InitProperty clears them to null and 0 and then calls ClearChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using sydetro.Type;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContractAttribute()]
    public class DeviceDetailInfo : HwCommStruct
    {
        public DeviceDetailInfo()
        {
            this.StructID = 43011;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "DeviceDetailInfo";
            this.StructName = "접속기기의 사용자가 설정한 정보";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.ManualCreate;
            this.TableName = "";
            this.UseHistory = false;
        }
        // Member Variables
        ///<summary>
        ///입력+출력 PlcModelName
        ///</summary>
        private string _PlcModelName = null;
        ///<summary>
        ///입력+출력 PlcModelID
        ///</summary>
        private uint _PlcModelID = 0;

        ///<summary>
        ///입력+출력 PlcModelName
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(1, IsRequired = true)]
        public string PlcModelName
        {
            set
            {
                // String != compares contents, so assigning an equal string from another instance
                // is ignored. Null and an empty string count as different values, so switching
                // between them is passed on as a change.
                if (_PlcModelName != value)
                {
                    if (this.ChangeObjectDetail(_PlcModelName, value)) this.SetChanged("PlcModelName", _PlcModelName, value);
                    _PlcModelName = value;
                }
            }
            get
            {
                return _PlcModelName;
            }
        }

        ///<summary>
        ///입력+출력 PlcModelID
        ///</summary>
        [field: NonSerializedAttribute()]
        [CategoryAttribute(""), DescriptionAttribute(""), LocalizableAttribute(true), BrowsableAttribute(true)]
        [ProtoMember(2, IsRequired = true)]
        public uint PlcModelID
        {
            set
            {
                // The ID is a uint, ranging from 0 to 4294967295. Setting it to 0 on a fresh or
                // reset object does nothing, since 0 is also its reset value.
                if (_PlcModelID != value)
                {
                    if (this.ChangeObjectDetail(_PlcModelID, value)) this.SetChanged("PlcModelID", _PlcModelID, value);
                    _PlcModelID = value;
                }
            }
            get
            {
                return _PlcModelID;
            }
        }

        public override void InitProperty()
        {
            _PlcModelName = null;
            _PlcModelID = 0;
            // Both fields are written directly, so the reset itself records no change before
            // ClearChanged runs.
            this.ClearChanged();
        }


        protected override void MakeProperty()
        {
            // Takes this class's own type; keep the typeof argument in step with the class name.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(DeviceDetailInfo));
        }
    }
}
