/*
 * Stores a special-switch setting: a function type, an optional SpecialButton and the integer ID
 * of a target object. Setters follow the shared change-tracking pattern, and InitProperty restores
 * Special, null and 0 before clearing recorded changes.
 */
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class SpecialFunction : sydetro.Type.HwCommStruct
    {
        /// <summary>
        /// Special is both the initial and the reset value.
        /// </summary>
        SpecialFunctionType _FunctionType = SpecialFunctionType.Special;
        SpecialButton _Button = null;
        /// <summary>
        /// 0 is the default and reset value; nothing here checks that an object with this ID
        /// exists.
        /// </summary>
        int _TargetObjectID = 0;
        public SpecialFunction()
        {
            StructID = 43384;
            ProductID = @"SmartDesigner";
            StructVariable = @"SpecialFunction";
            StructName = @"Function Block - 특수스위치작업";
            StructDescription = @"특수 스위치 (기본탭 설정정보)";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public SpecialFunctionType FunctionType
        {
            get
            {
                return _FunctionType;
            }
            set
            {
                if (_FunctionType != value)
                {
                    if (ChangeObjectDetail(_FunctionType, value))
                        SetChanged(@"FunctionType", _FunctionType, value);
                    _FunctionType = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public SpecialButton Button
        {
            get
            {
                // May be null; no getter creates a SpecialButton.
                return _Button;
            }
            set
            {
                if (_Button != value)
                {
                    // A new instance goes through ChangeObjectDetail; edits inside the current
                    // button go through its own setters.
                    if (ChangeObjectDetail(_Button, value))
                        SetChanged(@"Button", _Button, value);
                    _Button = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"특수키 대상 오브젝트ID")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public int TargetObjectID
        {
            get
            {
                return _TargetObjectID;
            }
            set
            {
                if (_TargetObjectID != value)
                {
                    // Value comparison on int, so setting the same ID again records nothing.
                    if (ChangeObjectDetail(_TargetObjectID, value))
                        SetChanged(@"TargetObjectID", _TargetObjectID, value);
                    _TargetObjectID = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Direct field writes matching the initializers, so the reset records nothing.
            _FunctionType = SpecialFunctionType.Special;
            _Button = null;
            _TargetObjectID = 0;
            // Drops changes recorded before the reset.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses this class's own Type for the property lookup.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.SpecialFunction));
        }
    }
}
