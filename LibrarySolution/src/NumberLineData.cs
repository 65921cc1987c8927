/*
 * Pairs a NumberData value with a LineSetting, plus a UseValue flag, as one serializable entry.
 * Both nested objects start null and no getter creates them, so readers must check for null.
 * InitProperty puts them back to null and clears recorded changes.
 */
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NumberLineData : sydetro.Type.HwCommStruct
    {
        bool _UseValue = false;
        /// <summary>
        /// Not created on read, unlike NumberAreaValue.StartValue, so it stays null until a caller
        /// assigns one.
        /// </summary>
        NumberData _Number = null;
        LineSetting _Line = null;
        public NumberLineData()
        {
            StructID = 43382;
            ProductID = @"SmartDesigner";
            StructVariable = @"NumberLineData";
            StructName = @"주소데이터 해석기(숫자Only) - 숫자선데이터";
            StructDescription = @"";
            Version = 1;
            UseDBAutomation = sydetro.Type.HwDBAutomation.NoAutomation;
            TableName = @"";
            UseHistory = false;
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(1, IsRequired = true)] public bool UseValue
        {
            get
            {
                return _UseValue;
            }
            set
            {
                if (_UseValue != value)
                {
                    if (ChangeObjectDetail(_UseValue, value))
                        SetChanged(@"UseValue", _UseValue, value);
                    _UseValue = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(2, IsRequired = true)] public NumberData Number
        {
            get
            {
                // Returns the stored reference, possibly null.
                return _Number;
            }
            set
            {
                if (_Number != value)
                {
                    // Only a different instance reaches here; edits inside the current NumberData
                    // are tracked by that object.
                    if (ChangeObjectDetail(_Number, value))
                        SetChanged(@"Number", _Number, value);
                    _Number = value;
                }
            }
        }
        [Category(@"")]
        [Description(@"")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(3, IsRequired = true)] public LineSetting Line
        {
            get
            {
                return _Line;
            }
            set
            {
                if (_Line != value)
                {
                    if (ChangeObjectDetail(_Line, value))
                        SetChanged(@"Line", _Line, value);
                    _Line = value;
                }
            }
        }
        public override void InitProperty()
        {
            // Direct writes, so the resets themselves record nothing.
            _UseValue = false;
            _Number = null;
            _Line = null;
            // Drops changes recorded before the reset.
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            // Uses this class's own Type for the property lookup.
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(LibrarySolution.NumberLineData));
        }
    }
}
