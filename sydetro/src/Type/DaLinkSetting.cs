/*
 * Holds the settings for a DaLink client connection: an identifier, an on/off switch, a server
 * address and port kept as text, and a read-or-write direction. Each setter compares the new value
 * with the stored one and asks ChangeObjectDetail whether to record the change. If it agrees, the
 * setter logs the change through SetChanged and then assigns the value. InitProperty restores the
 * defaults without that tracking, MakeProperty fills AllProperty from SystemCOMMCODEINFO, and the
 * two lookup methods search AllProperty by field name.
 */
using System;
using System.ComponentModel;

namespace sydetro.Type
{
    /// <summary>
    /// The ProtoMember tags below (10, 15, 20, 30, 40) are the serialized field numbers, so
    /// changing or reusing one breaks reading data written with the old numbering.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class DaLinkSetting : HwCommStruct
    {
        private String _DataLinkID = null;
        private bool _UseDaLink = false;
        private String _DalinkServerIP = null;
        private String _DalinkServerPort = null;
        private ReadWriteType _Direction = ReadWriteType.Read;

        public DaLinkSetting() : base()
        {
            StructID = 180;
            ProductID = "iasm";
            StructVariable = "DaLinkSetting";
            StructName = "DaLink 설정";
            StructDescription = "DaLinkClient를 사용할지 여부에 대한 설정입니다. 해당 기능을 통해 샘플사/예제사 OPC에 Read/Write 할수 있는 구성을 유지 하기 위함.";
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        [Category("")]
        [Description("글로벌 ID")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(10, IsRequired = true)]
        public String DataLinkID
        {
            get { return _DataLinkID; }
            set
            {
                // Equal values return early, so assigning the current value records nothing;
                // strings compare by content, so null and an empty string count as different.
                if (_DataLinkID != value)
                {
                    // SetChanged runs before the assignment so it still sees the old value, and
                    // the field is assigned whether or not ChangeObjectDetail approved recording.
                    if (ChangeObjectDetail(_DataLinkID, value) == true) SetChanged("DataLinkID", _DataLinkID, value);
                    _DataLinkID = value;
                }
            }
        }

        [Category("")]
        [Description("DaLink 사용 여부")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(15, IsRequired = true)]
        public bool UseDaLink
        {
            get { return _UseDaLink; }
            set
            {
                if (_UseDaLink != value)
                {
                    if (ChangeObjectDetail(_UseDaLink, value) == true) SetChanged("UseDaLink", _UseDaLink, value);
                    _UseDaLink = value;
                }
            }
        }

        [Category("")]
        [Description("DaLink Server IP 설정")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(20, IsRequired = true)]
        public String DalinkServerIP
        {
            get { return _DalinkServerIP; }
            set
            {
                if (_DalinkServerIP != value)
                {
                    if (ChangeObjectDetail(_DalinkServerIP, value) == true) SetChanged("DalinkServerIP", _DalinkServerIP, value);
                    _DalinkServerIP = value;
                }
            }
        }

        [Category("")]
        [Description("DaLInk Server Port 설정")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(30, IsRequired = true)]
        public String DalinkServerPort
        {
            get { return _DalinkServerPort; }
            set
            {
                if (_DalinkServerPort != value)
                {
                    // The port is stored as a string, so this setter accepts any text with no
                    // numeric or range check.
                    if (ChangeObjectDetail(_DalinkServerPort, value) == true) SetChanged("DalinkServerPort", _DalinkServerPort, value);
                    _DalinkServerPort = value;
                }
            }
        }

        [Category("")]
        [Description("Read인지 Write인지 구분")]
        [Localizable(true)]
        [Browsable(true)]
        [ProtoBuf.ProtoMember(40, IsRequired = true)]
        public ReadWriteType Direction
        {
            get { return _Direction; }
            set
            {
                if (_Direction != value)
                {
                    if (ChangeObjectDetail(_Direction, value) == true) SetChanged("Direction", _Direction, value);
                    _Direction = value;
                }
            }
        }

        public override void InitProperty()
        {
            // Fields are written directly rather than through the setters, so the reset itself
            // calls no SetChanged; ClearChanged runs only after every field is back at its
            // default.
            _DataLinkID = null;
            _UseDaLink = false;
            _DalinkServerIP = null;
            _DalinkServerPort = null;
            _Direction = ReadWriteType.Read;
            ClearChanged();
        }

        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(DaLinkSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            // Both the argument and each entry's Field go through the same ToTrimLower
            // normalization before comparison; the first matching entry is returned, and null
            // means no match.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            // Uses the same search as GetPropertyInfo but returns the entry's Unit, and an unknown
            // name yields an empty string instead of null.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName) return AllProperty[a].Unit;
            }
            return "";
        }

    }
}
