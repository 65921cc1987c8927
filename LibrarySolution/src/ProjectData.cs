/*
 * Defines project-settings records that are marked for protobuf-net and for .NET serialization and
 * are edited through property-grid attributes: a tag entry, a sound-file list with its entries,
 * script records and their collection, a script reference flag with an ID, and a nested
 * multi-language resource tree. Every class derives from HwCommStruct and follows the same cycle.
 * The constructor fills identity metadata on the base, and each property setter reports through
 * ChangeObjectDetail and SetChanged. InitProperty rewrites the backing fields and then calls
 * ClearChanged, and MakeProperty passes the class's own type to COMMCODEINFO.GetPropertyInfo. The
 * nesting runs ResourceSetting to ResouceTable lists, each table to ResourceItem entries, and each
 * entry to ResourceItemSub rows; SoundInfo and ScriptDataInfos each hold one flat list.
 */
namespace LibrarySolution
{
    using sydetro.Type;
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A single tag entry made of numeric identifiers, a device address, two names, a description
    /// and a flag, each serialized under a fixed protobuf tag. Tags follow the field order, from
    /// TagID as 1 to isTagAddress as 9, not the order the properties are declared in. A new
    /// property therefore needs an unused tag number, and existing tags must keep their numbers or
    /// stored data will load into the wrong members.
    /// </summary>
    [Serializable, ProtoContract]
    public class TagDataSubItem : HwCommStruct
    {
        /// <summary>
        /// The initial values here match what InitProperty assigns, so a newly constructed object
        /// and a reset one hold the same data.
        /// </summary>
        private int _TagID = 0;
        private byte _ChannelNo = 0;
        private short _StationNo = 0;
        private byte _DevCode = 0;
        private uint _DeviceAddress = 0;
        private string _DeviceName = "";
        private string _Description = "";
        /// <summary>
        /// TagName starts as null rather than as an empty string like DeviceName and Description,
        /// so code reading it must allow for null.
        /// </summary>
        private string _TagName = null;
        /// <summary>
        /// isTagAddress is the only field in this class whose starting value is not zero, empty or
        /// null.
        /// </summary>
        private bool _isTagAddress = true;

        /// <summary>
        /// The constructor sets only base-class metadata and leaves the backing fields at their
        /// initializer values.
        /// </summary>
        public TagDataSubItem()
        {
            this.StructID = 0xa849;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "TagDataSubItem";
            this.StructName = "ProjectData - 태그 그룹 - 태그 항목";
            this.StructDescription = "";
            this.Version = 1;
            // The automation mode is cast from an integer rather than named; every constructor in
            // this file passes the same value.
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Every property setter in this file follows this pattern. Nothing happens when the new
        /// value equals the current one; for strings, != compares contents, so assigning an equal
        /// but distinct string records nothing. Otherwise ChangeObjectDetail decides whether
        /// SetChanged records the name with the old and new values. The field is assigned either
        /// way, so a change that is not recorded is still stored.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(6, IsRequired=true), Category(""), Description("")]
        public string DeviceName
        {
            get
            {
                return this._DeviceName;
            }
            set
            {
                if (this._DeviceName != value)
                {
                    if (base.ChangeObjectDetail(this._DeviceName, value))
                    {
                        // This runs before the assignment below because SetChanged must receive
                        // the old value while the field still holds it.
                        base.SetChanged("DeviceName", this._DeviceName, value);
                    }
                    this._DeviceName = value;
                }
            }
        }

        [Localizable(true), Browsable(true), ProtoMember(7, IsRequired=true), Category(""), Description("")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if (this._Description != value)
                {
                    if (base.ChangeObjectDetail(this._Description, value))
                    {
                        base.SetChanged("Description", this._Description, value);
                    }
                    this._Description = value;
                }
            }
        }

        /// <summary>
        /// Protobuf tag 9 is the highest in this class, and this is the only property whose getter
        /// does not read the field directly.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(9, IsRequired=true), Category(""), Description("")]
        public bool isTagAddress
        {
            get
            {
                // The value returned is whatever COMMDEFINE.GetPropertyValue yields from this
                // object, the property found by name through GetProperty, and the boxed field. The
                // cast to bool unboxes that result, so a null or non-bool result throws.
                return (bool)COMMDEFINE.GetPropertyValue(this, base.GetProperty("isTagAddress", false), (object)(this._isTagAddress));
            }
            set
            {
                if (this._isTagAddress != value)
                {
                    if (base.ChangeObjectDetail(this._isTagAddress, value))
                    {
                        base.SetChanged("isTagAddress", this._isTagAddress, value);
                    }
                    this._isTagAddress = value;
                }
            }
        }

        /// <summary>
        /// TagID is declared fourth but carries tag 1, so it is written first by the serializer.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(1, IsRequired=true), Category(""), Description("")]
        public int TagID   
        {
            get
            {
                return this._TagID;
            }
            set
            {
                if (this._TagID != value)
                {
                    if (base.ChangeObjectDetail(this._TagID, value))
                    {
                        base.SetChanged("TagID", this._TagID, value);
                    }
                    this._TagID = value;
                }
            }
        }

        /// <summary>
        /// ChannelNo is a byte, so its range is 0 to 255, and a caller holding an int must cast
        /// explicitly.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(2, IsRequired=true), Category(""), Description("")]
        public byte ChannelNo
        {
            get
            {
                return this._ChannelNo;
            }
            set
            {
                if (this._ChannelNo != value)
                {
                    if (base.ChangeObjectDetail(this._ChannelNo, value))
                    {
                        base.SetChanged("ChannelNo", this._ChannelNo, value);
                    }
                    this._ChannelNo = value;
                }
            }
        }

        /// <summary>
        /// StationNo is a signed 16-bit value with a range of -32768 to 32767.
        /// </summary>
        [Browsable(true), ProtoMember(3, IsRequired=true), Category(""), Description(""), Localizable(true)]
        public short StationNo
        {
            get
            {
                return this._StationNo;
            }
            set
            {
                if (this._StationNo != value)
                {
                    if (base.ChangeObjectDetail(this._StationNo, value))
                    {
                        base.SetChanged("StationNo", this._StationNo, value);
                    }
                    this._StationNo = value;
                }
            }
        }

        /// <summary>
        /// DevCode is a byte under tag 4 and shares ChannelNo's range of 0 to 255.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(4, IsRequired=true), Category(""), Description("")]
        public byte DevCode
        {
            get
            {
                return this._DevCode;
            }
            set
            {
                if (this._DevCode != value)
                {
                    if (base.ChangeObjectDetail(this._DevCode, value))
                    {
                        base.SetChanged("DevCode", this._DevCode, value);
                    }
                    this._DevCode = value;
                }
            }
        }

        /// <summary>
        /// DeviceAddress is unsigned 32-bit, so it cannot hold negative values.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(5, IsRequired=true), Category(""), Description("")]
        public uint DeviceAddress
        {
            get
            {
                return this._DeviceAddress;
            }
            set
            {
                if (this._DeviceAddress != value)
                {
                    if (base.ChangeObjectDetail(this._DeviceAddress, value))
                    {
                        base.SetChanged("DeviceAddress", this._DeviceAddress, value);
                    }
                    this._DeviceAddress = value;
                }
            }
        }

        /// <summary>
        /// Because the setter compares with !=, moving TagName from null to "" counts as a change
        /// and is recorded, even though both look empty in a grid.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(8, IsRequired=true), Category(""), Description("")]
        public string TagName
        {
            get
            {
                return this._TagName;
            }
            set
            {
                if (this._TagName != value)
                {
                    if (base.ChangeObjectDetail(this._TagName, value))
                    {
                        base.SetChanged("TagName", this._TagName, value);
                    }
                    this._TagName = value;
                }
            }
        }

        /// <summary>
        /// Writes the backing fields directly instead of going through the setters, so no
        /// per-property change entries are produced. Then ClearChanged leaves the object with no
        /// pending changes.
        /// </summary>
        public override void InitProperty()
        {
            this._TagID = 0;
            this._ChannelNo = 0;
            this._StationNo = 0;
            this._DevCode = 0;
            this._DeviceAddress = 0;
            this._DeviceName = "";
            this._Description = "";
            this._TagName = null;
            this._isTagAddress = true;

            base.ClearChanged();
        }

        /// <summary>
        /// AllProperty is built from the type named here. A class copied from this one must change
        /// the typeof argument, or its property list will describe the wrong type.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(TagDataSubItem));
        }
    }

    /// <summary>
    /// A container whose single serialized member is the list of sound-file entries under tag 1.
    /// </summary>
    [Serializable, ProtoContract]
    public class SoundInfo : HwCommStruct 
    {
        /// <summary>
        /// This field stays null until InitProperty creates the list, so reading items before that
        /// returns null.
        /// </summary>
        private HwCommList<SoundInfoItem> _items = null;

        public SoundInfo()
        {
            this.StructID = 0xa84c;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "SoundInfo";
            this.StructName = "ProjectData - [공통설정] - 소리파일";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The PropertiChange handler is attached only by InitProperty, to the list it creates.
        /// Assigning a different list here records the swap through SetChanged but attaches no
        /// handler to the new list.
        /// </summary>
        [Browsable(true), ProtoMember(1, IsRequired = true), Description(""), Localizable(true), Category("")]
        public HwCommList<SoundInfoItem> items
        {
            get
            {
                return this._items;
            }
            set
            {
                if (this._items != value)
                {
                    if (base.ChangeObjectDetail(this._items, value))
                    {
                        base.SetChanged("items", this._items, value);
                    }
                    this._items = value;
                }
            }
        }

        /// <summary>
        /// Replaces any existing list, along with its entries, with a fresh empty list that
        /// receives this object as its constructor argument.
        /// </summary>
        public override void InitProperty()
        {
            this._items = new HwCommList<SoundInfoItem>(this);
            // A change inside the list leaves the field's reference the same, so the handler marks
            // items changed by passing the list as both the old and the new value.
            this._items.PropertiChange = delegate(object ex) {
                base.SetChanged("items", this._items, this._items);
            };

            // ClearChanged comes after the list and its handler are in place, so the object starts
            // with no pending changes.
            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SoundInfo));
        }
    }

    /// <summary>
    /// One sound-file entry made of an integer key, a source type, a file name and a description,
    /// serialized under tags 1 to 4 in that order.
    /// </summary>
    [Serializable, ProtoContract]
    public class SoundInfoItem : HwCommStruct
    {
        private int _SoundKey = 0;
        /// <summary>
        /// SoundTypes.Local is both the initial value and the value InitProperty restores.
        /// </summary>
        private SoundTypes _SoundType = SoundTypes.Local;
        private string _SoundFileName = null;
        private string _Desc = null;

        public SoundInfoItem()
        {
            this.StructID = 0xa84d;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "SoundInfoItem";
            this.StructName = "ProjectData- 소리 파일 항목";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Desc is declared first but carries the last tag, 4, and it starts as null.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(4, IsRequired = true), Category(""), Description("")]
        public string Desc
        {
            get
            {
                return this._Desc;
            }
            set
            {
                if (this._Desc != value)
                {
                    if (base.ChangeObjectDetail(this._Desc, value))
                    {
                        base.SetChanged("Desc", this._Desc, value);
                    }
                    this._Desc = value;
                }
            }
        }

        /// <summary>
        /// The Description text shown in the property grid numbers the storage choices, while the
        /// property itself stores a SoundTypes value under tag 2.
        /// </summary>
        [Category(""), Description("1:내부메모리, 2:CF카드, 3:USB메모리, 4;FTP서버"), Localizable(true), Browsable(true), ProtoMember(2, IsRequired = true)]
        public SoundTypes SoundType
        {
            get
            {
                return this._SoundType;
            }
            set
            {
                if (this._SoundType != value)
                {
                    if (base.ChangeObjectDetail(this._SoundType, value))
                    {
                        base.SetChanged("SoundType", this._SoundType, value);
                    }
                    this._SoundType = value;
                }
            }
        }

        /// <summary>
        /// The file name is kept as given; nothing in this class checks it against SoundType or the
        /// file system.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(3, IsRequired = true), Category(""), Description("")]
        public string SoundFileName
        {
            get
            {
                return this._SoundFileName;
            }
            set
            {
                if (this._SoundFileName != value)
                {
                    if (base.ChangeObjectDetail(this._SoundFileName, value))
                    {
                        base.SetChanged("SoundFileName", this._SoundFileName, value);
                    }
                    this._SoundFileName = value;
                }
            }
        }

        /// <summary>
        /// SoundKey is declared last but carries tag 1, so it is written first.
        /// </summary>
        [ProtoMember(1, IsRequired = true), Localizable(true), Browsable(true), Category(""), Description("")]
        public int SoundKey
        {
            get
            {
                return this._SoundKey;
            }
            set
            {
                if (this._SoundKey != value)
                {
                    if (base.ChangeObjectDetail(this._SoundKey, value))
                    {
                        base.SetChanged("SoundKey", this._SoundKey, value);
                    }
                    this._SoundKey = value;
                }
            }
        }

        /// <summary>
        /// Desc and SoundFileName return to null, not to empty strings, matching their
        /// initializers.
        /// </summary>
        public override void InitProperty()
        {
            this._SoundKey = 0;
            this._SoundType = SoundTypes.Local;   
            this._SoundFileName = null;
            this._Desc = null;

            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(SoundInfoItem));
        }
    }

    /// <summary>
    /// One script record made of an integer ID, its full text, a name and a separate integer line
    /// value.
    /// </summary>
    [Serializable, ProtoContract]
    public class ScriptData : HwCommStruct
    {
        private int _ScriptID = 0;
        /// <summary>
        /// ScriptText starts as an empty string while ScriptName starts as null, so the two need
        /// different empty checks.
        /// </summary>
        private string _ScriptText = "";
        private string _ScriptName = null;
        private int _ScriptLine = 0;

        public ScriptData()
        {
            this.StructID = 0xa851;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ScriptData";
            this.StructName = "ProjectData - [공통설정]-[스크립트]";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// ScriptLine is stored independently of ScriptText, and setting one does not update the
        /// other.
        /// </summary>
        [Browsable(true), ProtoMember(4, IsRequired = true), Description("용도?"), Category(""), Localizable(true)]
        public int ScriptLine
        {
            get
            {
                return this._ScriptLine;
            }
            set
            {
                if (this._ScriptLine != value)
                {
                    if (base.ChangeObjectDetail(this._ScriptLine, value))
                    {
                        base.SetChanged("ScriptLine", this._ScriptLine, value);
                    }
                    this._ScriptLine = value;
                }
            }
        }

        /// <summary>
        /// ScriptName carries tag 3 and may be null after construction or reset.
        /// </summary>
        [Description(""), Localizable(true), Browsable(true), Category(""), ProtoMember(3, IsRequired = true)]
        public string ScriptName
        {
            get
            {
                return this._ScriptName;
            }
            set
            {
                if (this._ScriptName != value)
                {
                    if (base.ChangeObjectDetail(this._ScriptName, value))
                    {
                        base.SetChanged("ScriptName", this._ScriptName, value);
                    }
                    this._ScriptName = value;
                }
            }
        }

        /// <summary>
        /// The whole script is held as one string under tag 2. Assigning identical text records
        /// nothing because != compares contents.
        /// </summary>
        [Browsable(true), ProtoMember(2, IsRequired = true), Category(""), Description("사용자가 입력한 스크립트 내용 (에디터 복원용)"), Localizable(true)]
        public string ScriptText
        {
            get
            {
                return this._ScriptText;
            }
            set
            {
                if (this._ScriptText != value)
                {
                    if (base.ChangeObjectDetail(this._ScriptText, value))
                    {
                        base.SetChanged("ScriptText", this._ScriptText, value);
                    }
                    this._ScriptText = value;
                }
            }
        }

        /// <summary>
        /// ScriptID is declared last but carries tag 1.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(1, IsRequired = true), Category(""), Description("")]
        public int ScriptID
        {
            get
            {
                return this._ScriptID;
            }
            set
            {
                if (this._ScriptID != value)
                {
                    if (base.ChangeObjectDetail(this._ScriptID, value))
                    {
                        base.SetChanged("ScriptID", this._ScriptID, value);
                    }
                    this._ScriptID = value;
                }
            }
        }

        /// <summary>
        /// ScriptText goes back to "" and ScriptName back to null, matching their initializers.
        /// </summary>
        public override void InitProperty()
        {
            this._ScriptID = 0;
            this._ScriptText = "";
            this._ScriptName = null;
            this._ScriptLine = 0;

            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScriptData));
        }
    }

    /// <summary>
    /// A container whose single serialized member is the list of ScriptData records under tag 1.
    /// </summary>
    [Serializable, ProtoContract]
    public class ScriptDataInfos : HwCommStruct
    {
        /// <summary>
        /// This field is null until InitProperty runs.
        /// </summary>
        private HwCommList<ScriptData> _Items = null;

        public ScriptDataInfos()
        {
            this.StructID = 0xa852;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ScriptDataInfos";
            this.StructName = "ProjectData - 전체 스크립트 정보";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The handler that reports changes made inside the list is attached only in InitProperty,
        /// so a list assigned here does not get it from this class.
        /// </summary>
        [Description(""), Category(""), Localizable(true), Browsable(true), ProtoMember(1, IsRequired = true)]
        public HwCommList<ScriptData> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                if (this._Items != value)
                {
                    if (base.ChangeObjectDetail(this._Items, value))
                    {
                        base.SetChanged("Items", this._Items, value);
                    }
                    this._Items = value;
                }
            }
        }

        /// <summary>
        /// Creates a fresh empty ScriptData list, discarding any previous one, and wires its
        /// PropertiChange event to SetChanged under the name Items.
        /// </summary>
        public override void InitProperty()
        {
            this._Items = new HwCommList<ScriptData>(this);
            // The list is passed as both the old and the new value because a content change keeps
            // the same reference.
            this._Items.PropertiChange = delegate(object ex) {
                base.SetChanged("Items", this._Items, this._Items);
            };

            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScriptDataInfos));
        }
    }

    /// <summary>
    /// Pairs a bool with an integer ID under tags 1 and 2. Nothing in this class requires ScriptID
    /// to be meaningful when UseScriptID is false.
    /// </summary>
    [Serializable, ProtoContract]
    public class ScriptDatainfo : HwCommStruct 
    {
        /// <summary>
        /// Both fields start at false and 0, and InitProperty restores exactly those values.
        /// </summary>
        private bool _UseScriptID = false;
        private int _ScriptID = 0;

        public ScriptDatainfo()
        {
            this.StructID = 0xa853;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ScriptDatainfo";
            this.StructName = "ProjectData - 스크립트정보";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// UseScriptID is a plain flag; changing it leaves ScriptID untouched.
        /// </summary>
        [ProtoMember(1, IsRequired = true), Description(""), Localizable(true), Browsable(true), Category("")]
        public bool UseScriptID
        {
            get
            {
                return this._UseScriptID;
            }
            set
            {
                if (this._UseScriptID != value)
                {
                    if (base.ChangeObjectDetail(this._UseScriptID, value))
                    {
                        base.SetChanged("UseScriptID", this._UseScriptID, value);
                    }
                    this._UseScriptID = value;
                }
            }
        }

        /// <summary>
        /// This ScriptID is a separate field from ScriptData.ScriptID; nothing here links or checks
        /// the two.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(2, IsRequired = true), Category(""), Description("")]
        public int ScriptID
        {
            get
            {
                return this._ScriptID;
            }
            set
            {
                if (this._ScriptID != value)
                {
                    if (base.ChangeObjectDetail(this._ScriptID, value))
                    {
                        base.SetChanged("ScriptID", this._ScriptID, value);
                    }
                    this._ScriptID = value;
                }
            }
        }

        /// <summary>
        /// Resets both fields and then clears the change record.
        /// </summary>
        public override void InitProperty()
        {
            this._UseScriptID = false;
            this._ScriptID = 0;

            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ScriptDatainfo));
        }
    }

    /// <summary>
    /// One resource table made of an integer key, a display name and a list of ResourceItem
    /// entries. The list is serialized under tag 3 even though it is declared first.
    /// </summary>
    [Serializable, ProtoContract]
    public class ResouceTable : HwCommStruct
    {
        private int _Key = 0;
        private string _DisplayName = null;
        /// <summary>
        /// This field stays null until InitProperty creates it.
        /// </summary>
        private HwCommList<ResourceItem> _Items = null;

        public ResouceTable()
        {
            this.StructID = 0xa85b;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ResouceTable";
            this.StructName = "다국어 테이블";
            this.StructDescription = "사용자가 추가한 다국어 테이블 정보 (key, 테이블명, 문자열)";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Only InitProperty hooks the list's PropertiChange event, so a list assigned through this
        /// setter is not watched by this table.
        /// </summary>
        [ProtoMember(3, IsRequired = true), Category(""), Description(""), Localizable(true), Browsable(true)]
        public HwCommList<ResourceItem> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                if (this._Items != value)
                {
                    if (base.ChangeObjectDetail(this._Items, value))
                    {
                        base.SetChanged("Items", this._Items, value);
                    }
                    this._Items = value;
                }
            }
        }

        /// <summary>
        /// Key is an int under tag 1, and nothing in this class enforces uniqueness across tables.
        /// </summary>
        [Browsable(true), Category(""), Localizable(true), Description(""), ProtoMember(1, IsRequired = true)]
        public int Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                if (this._Key != value)
                {
                    if (base.ChangeObjectDetail(this._Key, value))
                    {
                        base.SetChanged("Key", this._Key, value);
                    }
                    this._Key = value;
                }
            }
        }

        /// <summary>
        /// DisplayName starts as null and returns to null on reset.
        /// </summary>
        [Browsable(true), Localizable(true), Description(""), ProtoMember(2, IsRequired = true), Category("")]
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                if (this._DisplayName != value)
                {
                    if (base.ChangeObjectDetail(this._DisplayName, value))
                    {
                        base.SetChanged("DisplayName", this._DisplayName, value);
                    }
                    this._DisplayName = value;
                }
            }
        }

        /// <summary>
        /// Resets Key and DisplayName, then replaces Items with a new empty list watched through
        /// PropertiChange, before clearing the change record.
        /// </summary>
        public override void InitProperty()
        {
            this._Key = 0;
            this._DisplayName = null;
            this._Items = new HwCommList<ResourceItem>(this);
            this._Items.PropertiChange = delegate(object ex) {
                base.SetChanged("Items", this._Items, this._Items);
            };

            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ResouceTable));
        }
    }

    /// <summary>
    /// Holds two independent lists of resource tables, serialized as tag 1 (VectorFontTables) and
    /// tag 2 (BitmapFontTables).
    /// </summary>
    [ProtoContract, Serializable]
    public class ResourceSetting : HwCommStruct
    {
        /// <summary>
        /// Both lists are null until InitProperty creates them.
        /// </summary>
        private HwCommList<ResouceTable> _VectorFontTables = null;
        private HwCommList<ResouceTable> _BitmapFontTables = null;

        public ResourceSetting()
        {
            this.StructID = 0xa85c;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ResourceSetting";
            this.StructName = "ProjectData - 다국어 테이블 정보 (언어 + 문자열)";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// The setter records a swap of the whole list, while edits inside the list are reported by
        /// the handler from InitProperty.
        /// </summary>
        [Description("벡터폰트 다국어 테이블 정보 (Key값, 다국어 테이블명,  실제 문자열)"), Browsable(true), Localizable(true), Category(""), ProtoMember(1, IsRequired = true)]
        public HwCommList<ResouceTable> VectorFontTables
        {
            get
            {
                return this._VectorFontTables;
            }
            set
            {
                if (this._VectorFontTables != value)
                {
                    if (base.ChangeObjectDetail(this._VectorFontTables, value))
                    {
                        base.SetChanged("VectorFontTables", this._VectorFontTables, value);
                    }
                    this._VectorFontTables = value;
                }
            }
        }

        /// <summary>
        /// BitmapFontTables works like VectorFontTables, with its own field and change name.
        /// </summary>
        [ProtoMember(2, IsRequired = true), Category(""), Description("비트맵 폰트 다국어 테이블 정보 (Key값, 다국어 테이블명,  실제 문자열)"), Localizable(true), Browsable(true)]
        public HwCommList<ResouceTable> BitmapFontTables
        {
            get
            {
                return this._BitmapFontTables;
            }
            set
            {
                if (this._BitmapFontTables != value)
                {
                    if (base.ChangeObjectDetail(this._BitmapFontTables, value))
                    {
                        base.SetChanged("BitmapFontTables", this._BitmapFontTables, value);
                    }
                    this._BitmapFontTables = value;
                }
            }
        }

        /// <summary>
        /// Each list gets its own handler, which reports under its own property name, so an edit in
        /// one list marks only that property as changed.
        /// </summary>
        public override void InitProperty()
        {
            this._VectorFontTables = new HwCommList<ResouceTable>(this);
            this._VectorFontTables.PropertiChange = delegate(object ex) {
                base.SetChanged("VectorFontTables", this._VectorFontTables, this._VectorFontTables);
            };

            // The second list is created and hooked the same way as the first; each receives this
            // object as its constructor argument.
            this._BitmapFontTables = new HwCommList<ResouceTable>(this);
            this._BitmapFontTables.PropertiChange = delegate(object ex) {
                base.SetChanged("BitmapFontTables", this._BitmapFontTables, this._BitmapFontTables);
            };

            // ClearChanged runs once after both lists are set up.
            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ResourceSetting));
        }
    }

    /// <summary>
    /// One language column made of a language string under tag 1 and its list of row entries under
    /// tag 2.
    /// </summary>
    [Serializable, ProtoContract]
    public class ResourceItem : HwCommStruct
    {
        /// <summary>
        /// Lang starts as an empty string, not null, and InitProperty restores "".
        /// </summary>
        private string _Lang = "";
        private HwCommList<ResourceItemSub> _Items = null;

        public ResourceItem()
        {
            this.StructID = 0xa85d;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ResourceItem";
            this.StructName = "ProjectData - 다국어 테이블 - 열에 대한 정보 (언어별 문자열 정보)";
            this.StructDescription = "";
            this.Version = 1;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// Rows are ResourceItemSub entries, each of which carries its own RowIndex; the list
        /// position and RowIndex are separate values.
        /// </summary>
        [Localizable(true), Browsable(true), ProtoMember(2, IsRequired = true), Category(""), Description("인덱스(행번호), 문자열")]
        public HwCommList<ResourceItemSub> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                if (this._Items != value)
                {
                    if (base.ChangeObjectDetail(this._Items, value))
                    {
                        base.SetChanged("Items", this._Items, value);
                    }
                    this._Items = value;
                }
            }
        }

        /// <summary>
        /// Lang is declared after Items but carries tag 1, so it is written first.
        /// </summary>
        [ProtoMember(1, IsRequired = true), Localizable(true), Browsable(true), Description(""), Category("")]
        public string Lang
        {
            get
            {
                return this._Lang;
            }
            set
            {
                if (this._Lang != value)
                {
                    if (base.ChangeObjectDetail(this._Lang, value))
                    {
                        base.SetChanged("Lang", this._Lang, value);
                    }
                    this._Lang = value;
                }
            }
        }

        /// <summary>
        /// Creates a new empty row list and hooks its PropertiChange event so that edits inside it
        /// mark Items as changed.
        /// </summary>
        public override void InitProperty()
        {
            this._Lang = "";
            this._Items = new HwCommList<ResourceItemSub>(this);
            this._Items.PropertiChange = delegate(object ex) {
                base.SetChanged("Items", this._Items, this._Items);
            };

            base.ClearChanged();
        }

        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ResourceItem));
        }
    }

    /// <summary>
    /// One row value made of an index, a text value and a byte list. The serialized tags are 1 for
    /// RowIndex, 2 for VectorValue and 3 for BitmapValue.
    /// </summary>
    [ProtoContract, Serializable]
    public class ResourceItemSub : HwCommStruct
    {
        private int _RowIndex = 0;
        private string _VectorValue = "";
        /// <summary>
        /// BitmapValue is null until InitProperty creates it, while VectorValue starts as an empty
        /// string.
        /// </summary>
        private HwCommList<byte> _BitmapValue = null;

        public ResourceItemSub()
        {
            this.StructID = 0xa85e;
            this.ProductID = "SmartDesigner";
            this.StructVariable = "ResourceItemSub";
            this.StructName = "ProjectData - 다국어 테이블 - 실제 문자열 정보";
            this.StructDescription = "다국어 테이블 - 실제 문자열 정보 ( index번호, 문자열)";
            this.Version = 12;
            this.UseDBAutomation = (HwDBAutomation)2;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// BitmapValue is declared first but carries tag 3; it holds raw bytes as a list rather
        /// than as an array.
        /// </summary>
        [ProtoMember(3, IsRequired = true), Localizable(true), Browsable(true), Category(""), Description("")]
        public HwCommList<byte> BitmapValue
        {
            get
            {
                return this._BitmapValue;
            }
            set
            {
                if (this._BitmapValue != value)
                {
                    if (base.ChangeObjectDetail(this._BitmapValue, value))
                    {
                        base.SetChanged("BitmapValue", this._BitmapValue, value);
                    }
                    this._BitmapValue = value;
                }
            }
        }

        /// <summary>
        /// RowIndex is an int that can be negative; nothing here enforces its range or uniqueness
        /// within a ResourceItem list.
        /// </summary>
        [ProtoMember(1, IsRequired = true), Localizable(true), Browsable(true), Category(""), Description("")]
        public int RowIndex
        {
            get
            {
                return this._RowIndex;
            }
            set
            {
                if (this._RowIndex != value)
                {
                    if (base.ChangeObjectDetail(this._RowIndex, value))
                    {
                        base.SetChanged("RowIndex", this._RowIndex, value);
                    }
                    this._RowIndex = value;
                }
            }
        }

        /// <summary>
        /// VectorValue is compared by content in the setter, so reassigning identical text records
        /// nothing.
        /// </summary>
        [Browsable(true), Localizable(true), Category(""), Description("실제 입력된 문자열 정보"), ProtoMember(2, IsRequired = true)]
        public string VectorValue
        {
            get
            {
                return this._VectorValue;
            }
            set
            {
                if (this._VectorValue != value)
                {
                    if (base.ChangeObjectDetail(this._VectorValue, value))
                    {
                        base.SetChanged("VectorValue", this._VectorValue, value);
                    }
                    this._VectorValue = value;
                }
            }
        }

        /// <summary>
        /// Resets RowIndex to 0 and VectorValue to "", and replaces any existing byte list with a
        /// new empty one.
        /// </summary>
        public override void InitProperty()
        {
            this._RowIndex = 0;
            this._VectorValue = "";
            this._BitmapValue = new HwCommList<byte>(this);
            // Any edit to the byte list marks BitmapValue as changed, with the same list passed as
            // both the old and the new value.
            this._BitmapValue.PropertiChange = delegate(object ex) {
                base.SetChanged("BitmapValue", this._BitmapValue, this._BitmapValue);
            };

            base.ClearChanged();
        }

        /// <summary>
        /// Stores this class's own property descriptions in AllProperty.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = COMMCODEINFO.GetPropertyInfo(typeof(ResourceItemSub));
        }
    }
}
