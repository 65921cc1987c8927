/*
 * Defines a table header's text as a literal string, two integer resource-table keys and a byte
 * list, under protobuf tags 1 to 4. Scalar setters skip equal values and record old and new
 * through SetChanged when ChangeObjectDetail allows it. Edits inside the byte list reach
 * SetChanged through a PropertiChange callback wired in InitProperty. InitProperty resets the text
 * to empty and both keys to 0, allocates that list and clears the change log.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using sydetro.Type;
using ProtoBuf;

namespace LibrarySolution
{
    [Serializable()]
    [ProtoContract]
    public class TableHeaderSetting: HwCommStruct  
    {
        public TableHeaderSetting()
        {
            StructID = 43431;
            ProductID = "SmartDesigner";
            StructVariable = "TableHeaderSetting";
            StructName = "표서식 - 머리글 문자열";
            StructDescription = "";
			// This is the only struct in this library at Version 2; the others use 1.
			Version = 2;
            UseDBAutomation = HwDBAutomation.TableAndHistoryTable;
            TableName = "";
            UseHistory = false;
        }
        /// <summary>
        /// Starts as an empty string rather than null, and InitProperty restores the same value.
        /// </summary>
        string _StaticText = "";
        [Category("")]
        [Description("고정문자열")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(1, IsRequired = true)]
        public string StaticText
        {
            get { return _StaticText; }
            set
            {
                if (_StaticText != value)
                {
                    if (ChangeObjectDetail(_StaticText, value)) SetChanged("StaticText", _StaticText, value);
                    _StaticText = value;
                }
            }
        }
        /// <summary>
        /// 0 is the default for both resource-table keys and is the value InitProperty restores.
        /// </summary>
        int _ResourceTableKey = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(2, IsRequired = true)]
        public int ResourceTableKey
        {
            get { return _ResourceTableKey; }
            set
            {
                if (_ResourceTableKey != value)
                {
                    if (ChangeObjectDetail(_ResourceTableKey, value)) SetChanged("ResourceTableKey", _ResourceTableKey, value);
                    _ResourceTableKey = value;
                }
            }
        }
        int _ResourceTableIndexKey = 0;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(3, IsRequired = true)]
        public int ResourceTableIndexKey
        {
            get { return _ResourceTableIndexKey; }
            set
            {
                if (_ResourceTableIndexKey != value)
                {
                    if (ChangeObjectDetail(_ResourceTableIndexKey, value)) SetChanged("ResourceTableIndexKey", _ResourceTableIndexKey, value);
                    _ResourceTableIndexKey = value;
                }
            }
        }
        /// <summary>
        /// Null until InitProperty allocates it. Nothing in this class converts between StaticText
        /// and these bytes, so the two are set independently.
        /// </summary>
        HwCommList<byte> _StaticTextBytes = null;
        [Category("")]
        [Description("")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoMember(4, IsRequired = true)]
        public HwCommList<byte> StaticTextBytes
        {
            get { return _StaticTextBytes; }
            set
            {
                if (_StaticTextBytes != value)
                {
                    if (ChangeObjectDetail(_StaticTextBytes, value)) SetChanged("StaticTextBytes", _StaticTextBytes, value);
                    _StaticTextBytes = value;
                }
            }
        }
        public override void InitProperty()
        {
            _StaticText = "";
            _ResourceTableKey = 0;
            _ResourceTableIndexKey = 0;
            _StaticTextBytes = new HwCommList<byte>(this);
            // The list is changed in place, so the callback passes the same list as both the old
            // and the new value.
            _StaticTextBytes.PropertiChange = (ex) => { SetChanged("StaticTextBytes", _StaticTextBytes, _StaticTextBytes); };
            ClearChanged();
        }
        protected override void MakeProperty()
        {
            AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TableHeaderSetting));
        }
    }
}
