/*
 * A plain name and value pair of strings with change tracking and protobuf tags 1 and 2. Both
 * start null, and InitProperty returns them to null before clearing the change log.
 */
using sydetro.Type;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LibrarySolution
{
    [Serializable()]
    [ProtoContract]
    public class NameValueData : HwCommStruct
    {
        /// <summary>
        /// Like MaskSetting, it sets only identity fields and leaves the database-related settings
        /// at their inherited values.
        /// </summary>
        public NameValueData()
        {
            StructID = 43437;
            ProductID = "SmartDesigner";
            StructVariable = "NameValueData";
            StructName = "기본 클래스 - NameValueData";
            StructDescription = "";
            Version = 1;

        }
        string _Name = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string Name
        {
            get { return _Name; }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // records nothing. Going from null to an empty string does count as a change.
                if (_Name != value)
                {
                    if (ChangeObjectDetail(_Name, value)) SetChanged("Name", _Name, value);
                    _Name = value;
                }
            }
        }
        string _Value = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public string Value
        {
            get { return _Value; }
            set
            {
                if (_Value != value)
                {
                    if (ChangeObjectDetail(_Value, value)) SetChanged("Value", _Value, value);
                    _Value = value;
                }
            }
        }
        /// <summary>
        /// The reset value here is null, not empty, unlike the empty StaticText default in
        /// TableHeaderSetting.
        /// </summary>
        public override void InitProperty()
        {
            _Name = null;
            _Value = null;
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(NameValueData));
        }
    }
}
