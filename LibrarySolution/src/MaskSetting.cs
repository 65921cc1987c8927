/*
 * Stores a mask configuration as a hatch pattern and a mask mode, defaulting to HORIZONTAL and
 * None, with change-tracked setters and protobuf tags 1 and 2. InitProperty restores those
 * defaults without recording changes and then clears the change log.
 */
using System;
using System.ComponentModel;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable()]
    [ProtoContract]
    public class MaskSetting : HwCommStruct
    {
        /// <summary>
        /// Unlike most structs in this library, the constructor leaves UseDBAutomation, TableName
        /// and UseHistory unset, so they keep whatever HwCommStruct assigns.
        /// </summary>
        public MaskSetting()
        {
            StructID = 43434;
            ProductID = "SmartDesigner";
            StructVariable = "MaskSetting";
            StructName = "주요 공통 블록 - 투명처리 ( 마스크 설정)";
            StructDescription = "";
            Version = 1;
        }

        HatchType _HatchType = HatchType.HORIZONTAL;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public HatchType HatchType
        {
            get { return _HatchType; }
            set
            {
                if (_HatchType != value)
                {
                    if (ChangeObjectDetail(_HatchType, value)) SetChanged("HatchType", _HatchType, value);
                    _HatchType = value;
                }
            }
        }
        MaskMode _MaskType = MaskMode.None;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public MaskMode MaskType
        {
            get { return _MaskType; }
            set
            {
                if (_MaskType != value)
                {
                    // The change is recorded before storing so that SetChanged sees the old mode.
                    // The field changes even if ChangeObjectDetail declines.
                    if (ChangeObjectDetail(_MaskType, value)) SetChanged("MaskType", _MaskType, value);
                    _MaskType = value;
                }
            }
        }
        public override void InitProperty()
        {
            _HatchType = HatchType.HORIZONTAL;
            _MaskType = MaskMode.None;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(MaskSetting));
        }
    }
}
