/*
 * Stores keypad options as a HwCommStruct: a use flag, a screen id, an auto-cursor flag, an input
 * sequence number, a group flag with a group number, and a fixed-window flag with an X and Y
 * position. Each of the nine setters skips equal values, calls SetChanged only when
 * ChangeObjectDetail returns true for the old and new value, and stores the new value either way.
 * InitProperty writes every field back to its initializer value directly and then calls
 * ClearChanged. MakeProperty fills AllProperty from COMMCODEINFO for this type, and protobuf-net
 * writes the nine properties as members 1 to 9.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using sydetro.Type;
using System.Windows;
using ProtoBuf;

namespace LibrarySolution
{
    /// <summary>
    /// With Serializable, runtime serializers handle the fields, and with ProtoContract,
    /// protobuf-net writes only the members that carry ProtoMember.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeypadSetting : HwCommStruct
    {
        private bool _UseKeyPad = false;
        /// <summary>
        /// IsRequired = true makes protobuf-net write the value even when it is false or 0, so
        /// every member is present in the output.
        /// </summary>
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public bool UseKeyPad
        {
            get { return _UseKeyPad; }
            set
            {
                // For bool and int, != is a plain value comparison, so setting the current value
                // does nothing.
                if (_UseKeyPad != value)
                {
                    // SetChanged runs before the assignment below, so it still sees the previous
                    // value as its old argument.
                    if (ChangeObjectDetail(_UseKeyPad, value)) SetChanged("UseKeyPad", _UseKeyPad, value);
                    // Stored even when ChangeObjectDetail returns false; that result only decides
                    // whether SetChanged is called.
                    _UseKeyPad = value;
                }
            }
        }

        /// <summary>
        /// A plain int with no range check: zero, negative and large values are all stored as
        /// given.
        /// </summary>
        private int _ScreenID = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int ScreenID
        {
            get { return _ScreenID; }
            set
            {
                if (_ScreenID != value)
                {
                    if (ChangeObjectDetail(_ScreenID, value)) SetChanged("ScreenID", _ScreenID, value);
                    _ScreenID = value;
                }
            }
        }

        private bool _UseAutoCursor = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public bool UseAutoCursor
        {
            get { return _UseAutoCursor; }
            set
            {
                if (_UseAutoCursor != value)
                {
                    if (ChangeObjectDetail(_UseAutoCursor, value)) SetChanged("UseAutoCursor", _UseAutoCursor, value);
                    _UseAutoCursor = value;
                }
            }
        }

        /// <summary>
        /// No bounds or uniqueness checks are made, so two instances can hold the same sequence
        /// number.
        /// </summary>
        private int _InputSequence = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public int InputSequence
        {
            get { return _InputSequence; }
            set
            {
                if (_InputSequence != value)
                {
                    if (ChangeObjectDetail(_InputSequence, value)) SetChanged("InputSequence", _InputSequence, value);
                    _InputSequence = value;
                }
            }
        }

        private bool _UseGroup = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(5, IsRequired = true)]
        public bool UseGroup
        {
            get { return _UseGroup; }
            set
            {
                if (_UseGroup != value)
                {
                    if (ChangeObjectDetail(_UseGroup, value)) SetChanged("UseGroup", _UseGroup, value);
                    _UseGroup = value;
                }
            }
        }

        /// <summary>
        /// GroupNo is stored independently of UseGroup; setting one never changes the other.
        /// </summary>
        private int _GroupNo = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(6, IsRequired = true)]
        public int GroupNo
        {
            get { return _GroupNo; }
            set
            {
                if (_GroupNo != value)
                {
                    if (ChangeObjectDetail(_GroupNo, value)) SetChanged("GroupNo", _GroupNo, value);
                    _GroupNo = value;
                }
            }
        }
        private bool _FixWindowLocation = false;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(7, IsRequired = true)]
        public bool FixWindowLocation
        {
            get { return _FixWindowLocation; }
            set
            {
                if (_FixWindowLocation != value)
                {
                    if (ChangeObjectDetail(_FixWindowLocation, value)) SetChanged("FixWindowLocation", _FixWindowLocation, value);
                    _FixWindowLocation = value;
                }
            }
        }

        /// <summary>
        /// Xpos and Ypos accept any int, including negatives, and are not tied to FixWindowLocation
        /// in this class.
        /// </summary>
        private int _Xpos = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(8, IsRequired = true)]
        public int Xpos
        {
            get { return _Xpos; }
            set
            {
                if (_Xpos != value)
                {
                    if (ChangeObjectDetail(_Xpos, value)) SetChanged("Xpos", _Xpos, value);
                    _Xpos = value;
                }
            }
        }
        
        private int _Ypos = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(9, IsRequired = true)]
        public int Ypos
        {
            get { return _Ypos; }
            set
            {
                if (_Ypos != value)
                {
                    if (ChangeObjectDetail(_Ypos, value)) SetChanged("Ypos", _Ypos, value);
                    _Ypos = value;
                }
            }
        }
        
        /// <summary>
        /// Sets base metadata only. The nine fields keep their initializer values, which
        /// InitProperty also uses.
        /// </summary>
        public KeypadSetting()
        {
            StructID = 43407;
            ProductID = "SmartDesigner";
            StructVariable = @"KeypadSetting";
            StructName = @"주요 공통 블록 - 키패드 설정";
            StructDescription = @"[키패트 탭] 설정 정보 (수치입력, 문자입력 오브젝트)";
            Version = 1;
            UseDBAutomation = HwDBAutomation.NotUsed;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Assigns the fields directly, bypassing the setters, so no SetChanged calls come from
        /// these resets.
        /// </summary>
        public override void InitProperty()
        {
            _UseKeyPad = false;
            _ScreenID = 0;
            _UseAutoCursor = false;
            _InputSequence = 0;
            _UseGroup = false;
            _GroupNo = 0;
            _FixWindowLocation = false;
            _Xpos = 0;
            _Ypos = 0;
            // ClearChanged comes after all nine fields have been reset.
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            // Uses typeof(KeypadSetting) so the property list describes this class.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(KeypadSetting));
        }
    }
}
