/*
 * Groups an AddressExtend, a NumberAreaValue range and a NumberData middle value into one
 * interpreter setting. All three start null and no getter creates them. Setters compare, consult
 * ChangeObjectDetail, record with SetChanged and store, and InitProperty nulls all three and
 * clears recorded changes.
 */
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NumberTranser : sydetro.Type.HwCommStruct
    {
        AddressExtend _AddressInfo = null;
        NumberAreaValue _NumberArea = null;
        /// <summary>
        /// Null by default; unlike the bounds inside NumberAreaValue, nothing creates it on read.
        /// </summary>
        NumberData _MiddleValue = null;
        public NumberTranser()
        {
            StructID = 43383;
            ProductID = @"SmartDesigner";
            StructVariable = @"NumberTranser";
            StructName = @"주소데이터 해석기(숫자Only) - 숫자해석기";
            StructDescription = @"워드 조건(2항/3항), 그래프 디바이스 정보";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        [Category(@"")]
        [Description(@"상세설명 참고")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public AddressExtend AddressInfo
        {
            get
            {
                // Returns the stored reference, possibly null.
                return _AddressInfo;
            }
            set
            {
                if (_AddressInfo != value)
                {
                    if (ChangeObjectDetail(_AddressInfo, value))
                        SetChanged(@"AddressInfo", _AddressInfo, value);
                    _AddressInfo = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"시작값, 끝값")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public NumberAreaValue NumberArea
        {
            get
            {
                // The range object's own bounds are created lazily, but this reference itself may
                // still be null.
                return _NumberArea;
            }
            set
            {
                if (_NumberArea != value)
                {
                    if (ChangeObjectDetail(_NumberArea, value))
                        SetChanged(@"NumberArea", _NumberArea, value);
                    _NumberArea = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"중간값 (상세정보 참고)")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public NumberData MiddleValue
        {
            get
            {
                return _MiddleValue;
            }
            set
            {
                if (_MiddleValue != value)
                {
                    // Only replacing the instance passes through here; changes inside the current
                    // NumberData are tracked by that object.
                    if (ChangeObjectDetail(_MiddleValue, value))
                        SetChanged(@"MiddleValue", _MiddleValue, value);
                    _MiddleValue = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Direct writes, so the resets themselves record nothing.
            _AddressInfo = null;
            _NumberArea = null;
            _MiddleValue = null;
            // Drops changes recorded before the reset.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses this class's own Type for the property lookup.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.NumberTranser));
        }
    }
}
