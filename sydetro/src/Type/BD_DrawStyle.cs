/*
 * Defines serializable data classes for text content, multilingual resource tables, language info,
 * fill patterns and script settings; each derives from HwCommStruct and is marked for both .NET
 * binary serialization and protobuf-net. Every public property setter follows the same steps:
 * ignore equal values, ask ChangeObjectDetail whether to record the change, call SetChanged with
 * the old and new value if it agrees, then store the new value. The multilingual classes nest by
 * list: BD_ResourceSetting holds BD_ResouceTable entries, each table holds BD_ResourceItem
 * entries, and each of those holds BD_ResourceItemSub rows. InitProperty puts each class back to
 * its field defaults and then calls ClearChanged. MakeProperty fills AllProperty, which
 * GetPropertyInfo and GetPropertyUnit search by name.
 */
namespace sydetro.Type
{
	using Type;
	using ProtoBuf;
	using System;
	using System.IO.Compression;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

    /// <summary>
    /// 문자 데이터
    /// </summary>
    [Serializable] [ProtoContract] public class BD_CharData : HwCommStruct
    {
        /// <summary>
        /// The field defaults here are the same values InitProperty writes back, so a new instance
        /// and a reset instance start alike; when one default changes, the matching line in
        /// InitProperty must change with it.
        /// </summary>
        private BD_CharDataType _DataType = BD_CharDataType.StaticData;
        /// <summary>
        /// These are plain int keys and nothing in this class resolves them; zero is both the
        /// starting value and the reset value.
        /// </summary>
        private int _VectorTableKey = 0;
        private int _VetorTableIndexKey = 0;
        /// <summary>
        /// Starts as null rather than an empty string, so readers of StaticText must allow for null
        /// until text is assigned.
        /// </summary>
        private String _StaticText = null;

        public BD_CharData()
        {
            // Each class in this file sets its own distinct StructID in its constructor (462 to
            // 468, 470 and 485), so a new class should not reuse one of these values.
            this.StructID = 462;
            this.ProductID = "iasm";
            this.StructVariable = "BD_CharData";
            this.StructName = "문자 데이터";
            this.StructDescription = "객체 문자 정보에서 데이터 정보를 가지고 있는 클래스 입니다.";
            // Version is 1 in every class in this file, and ProductID, UseDBAutomation, the empty
            // TableName and UseHistory = false are also the same in each.
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 글자의 데이터 타입을 나타 내는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("글자의 데이터 타입을 나타 내는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public BD_CharDataType DataType
        {
            // The ProtoMember tag on this property is its identity in protobuf data. Renumbering a
            // tag means previously written data no longer loads into this property. IsRequired
            // makes protobuf-net write the value even when it equals the default.
            get { return this._DataType; }
            // protobuf-net also assigns through this setter when it reads data, so deserialized
            // values pass through the same change check as values set in code.
            set {
                // An equal value returns at once, so assigning the current value again records
                // nothing and leaves the field as it is.
                if (this._DataType != value) {
                    // SetChanged gets the true old value only because this call comes before the
                    // field is overwritten; moving the assignment above it would pass the new
                    // value as both old and new.
                    if (this.ChangeObjectDetail(this._DataType, value))
                        this.SetChanged("DataType", this._DataType, value);
                    // The field is stored whether or not ChangeObjectDetail returned true, so a
                    // false result suppresses only the change record, not the update itself.
                    this._DataType = value;
                }
            }
        }

        /// <summary>
        /// 다국어 테이블 사용시 키 정보를 나타 냅니다.
        /// </summary>
		[System.ComponentModel.Category("테이블")]
		[System.ComponentModel.Description("다국어 테이블 사용시 키 정보를 나타 냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public int VectorTableKey
        {
            get { return this._VectorTableKey; }
            set {
                // For an int, != compares values, so setting 0 on a fresh instance does nothing
                // and records nothing.
                if (this._VectorTableKey != value) {
                    if (this.ChangeObjectDetail(this._VectorTableKey, value))
                        this.SetChanged("VectorTableKey", this._VectorTableKey, value);
                    this._VectorTableKey = value;
                }
            }
        }

        /// <summary>
        /// 다국어 테이블 사용시 인덱스 정보를 나타냅니다.
        /// </summary>
		[System.ComponentModel.Category("테이블")]
		[System.ComponentModel.Description("다국어 테이블 사용시 인덱스 정보를 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(30, IsRequired = true)]
        public int VetorTableIndexKey
        {
            get { return this._VetorTableIndexKey; }
            set {
                if (this._VetorTableIndexKey != value) {
                    // The spelling VetorTableIndexKey appears both in the member name and in the
                    // string passed to SetChanged, so renaming one without the other leaves change
                    // records under a name that no longer matches the property.
                    if (this.ChangeObjectDetail(this._VetorTableIndexKey, value))
                        this.SetChanged("VetorTableIndexKey", this._VetorTableIndexKey, value);
                    this._VetorTableIndexKey = value;
                }
            }
        }

        /// <summary>
        /// 일반적은 텍스트 사용시 텍스트 정보를 나타내는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("고정값")]
		[System.ComponentModel.Description("일반적은 텍스트 사용시 텍스트 정보를 나타내는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(40, IsRequired = true)]
        public String StaticText
        {
            get { return this._StaticText; }
            set {
                // String != compares contents, so an equal string from another source records
                // nothing. Replacing null with "" still counts as a change.
                if (this._StaticText != value) {
                    if (this.ChangeObjectDetail(this._StaticText, value))
                        this.SetChanged("StaticText", this._StaticText, value);
                    this._StaticText = value;
                }
            }
        }
        /// <summary>
        /// Writes the backing fields directly instead of going through the setters, so the reset
        /// produces no change records. ClearChanged then discards any records made before the
        /// reset.
        /// </summary>
        public override void InitProperty()
        {
            
            this._DataType = BD_CharDataType.StaticData;
            this._VectorTableKey = 0;
            this._VetorTableIndexKey = 0;
            this._StaticText = null;
 this.ClearChanged();
        }
        /// <summary>
        /// Fills AllProperty from SystemCOMMCODEINFO.GetPropertyInfo for this exact type.
        /// GetPropertyInfo and GetPropertyUnit below read AllProperty.Count directly, so
        /// AllProperty must already be set before either is called.
        /// </summary>
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_CharData));
        }

        /// <summary>
        /// Finds a property entry by name with a linear scan over AllProperty. Both the requested
        /// name and each entry's Field pass through ToTrimLower before they are compared.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            // The loop returns on the first match, so if two entries normalize to the same name,
            // the later one is never returned.
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            // Null means no entry matched; this is also the result when AllProperty is empty.
            return null;
        }

        /// <summary>
        /// Runs the same scan as GetPropertyInfo but returns the Unit of the matching entry instead
        /// of the entry itself.
        /// </summary>
        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            // An empty string stands for "no match", so to the caller an unknown name looks the
            // same as a matched entry whose Unit is empty.
            return "";
        }    
    }
    /// <summary>
    /// 다국어 하위 정보
    /// </summary>
    [Serializable] [ProtoContract] public class BD_ResourceItemSub : HwCommStruct
    {
        /// <summary>
        /// RowIndex starts at 0, and the setter accepts any int, including negative values, with no
        /// check against a table's size.
        /// </summary>
        private int _RowIndex = 0;
        /// <summary>
        /// VectorValue stays null after construction and after InitProperty until a value is
        /// assigned.
        /// </summary>
        private String _VectorValue = null;

        public BD_ResourceItemSub()
        {
            // The remaining metadata follows the same layout as BD_CharData; only StructID 463,
            // the names and the description differ.
            this.StructID = 463;
            this.ProductID = "iasm";
            this.StructVariable = "BD_ResourceItemSub";
            this.StructName = "다국어 하위 정보";
            this.StructDescription = "다국어 하위 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 테이블의 행의 인덱스 정보를 나타내는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("테이블의 행의 인덱스 정보를 나타내는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public int RowIndex
        {
            get { return this._RowIndex; }
            set {
                if (this._RowIndex != value) {
                    // As in BD_CharData, the same-value check means assigning an unchanged
                    // RowIndex never reaches ChangeObjectDetail.
                    if (this.ChangeObjectDetail(this._RowIndex, value))
                        this.SetChanged("RowIndex", this._RowIndex, value);
                    this._RowIndex = value;
                }
            }
        }

        /// <summary>
        /// 글자 정보를 나타내는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("글자 정보를 나타내는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public String VectorValue
        {
            get { return this._VectorValue; }
            set {
                if (this._VectorValue != value) {
                    if (this.ChangeObjectDetail(this._VectorValue, value))
                        this.SetChanged("VectorValue", this._VectorValue, value);
                    this._VectorValue = value;
                }
            }
        }
        /// <summary>
        /// This class has only two scalar fields, so the reset restores 0 and null and then clears
        /// the recorded changes.
        /// </summary>
        public override void InitProperty()
        {
            
            this._RowIndex = 0;
            this._VectorValue = null;
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ResourceItemSub));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 다국어 상위 정보
    /// </summary>
    [Serializable] [ProtoContract] public class BD_ResourceItem : HwCommStruct
    {
        /// <summary>
        /// Lang is free text. Nothing here ties it to BD_LanguageInfo.Lang or stops two entries in
        /// one table from using the same value.
        /// </summary>
        private String _Lang = null;
        /// <summary>
        /// Starts as an empty list, so Items is non-null on a new instance and rows can be added
        /// without creating the list first.
        /// </summary>
        private List<BD_ResourceItemSub> _Items = new List<BD_ResourceItemSub>();

        public BD_ResourceItem()
        {
            this.StructID = 464;
            this.ProductID = "iasm";
            this.StructVariable = "BD_ResourceItem";
            this.StructName = "다국어 상위 정보";
            this.StructDescription = "다국어 하위 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 언어 종류를 나타냅니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("언어 종류를 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public String Lang
        {
            get { return this._Lang; }
            set {
                if (this._Lang != value) {
                    if (this.ChangeObjectDetail(this._Lang, value))
                        this.SetChanged("Lang", this._Lang, value);
                    this._Lang = value;
                }
            }
        }

        /// <summary>
        /// 언어에 해당 하는 전체 글자 정보를 나타내는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("언어에 해당 하는 전체 글자 정보를 나타내는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public List<BD_ResourceItemSub> Items
        {
            // The getter returns the live list, so callers who add or remove rows change this
            // object without going through the setter and without any SetChanged record.
            get { return this._Items; }
            set {
                // For a list, != compares references: assigning a different list with the same
                // contents still records a change, while changing the current list in place never
                // does.
                if (this._Items != value) {
                    if (this.ChangeObjectDetail(this._Items, value))
                        this.SetChanged("Items", this._Items, value);
                    // The old list is replaced by the new one, not merged with it, and this object
                    // no longer holds a reference to the old list.
                    this._Items = value;
                }
            }
        }
        /// <summary>
        /// Allocates a fresh list instead of clearing the old one, so any outside reference to the
        /// previous Items keeps its rows but is no longer connected to this object.
        /// </summary>
        public override void InitProperty()
        {
            
            this._Lang = null;
            this._Items = new List<BD_ResourceItemSub>();
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ResourceItem));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 다국어 테이블
    /// </summary>
    [Serializable] [ProtoContract] public class BD_ResouceTable : HwCommStruct
    {
        /// <summary>
        /// Key starts at 0, and nothing here stops two tables in one BD_ResourceSetting from having
        /// the same key.
        /// </summary>
        private int _Key = 0;
        private String _DisplayName = null;
        /// <summary>
        /// The list is not indexed by Lang, so finding the entry for one language means scanning
        /// Items and comparing each entry's Lang.
        /// </summary>
        private List<BD_ResourceItem> _Items = new List<BD_ResourceItem>();

        public BD_ResouceTable()
        {
            this.StructID = 465;
            this.ProductID = "iasm";
            this.StructVariable = "BD_ResouceTable";
            this.StructName = "다국어 테이블";
            this.StructDescription = "전체 다국어 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 다국어 테이블을 구분 하기 위한 고유키 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("다국어 테이블을 구분 하기 위한 고유키 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public int Key
        {
            // DisplayName and Items use the same setter steps as Key; only the comparison differs,
            // by value for the int and by reference for the list.
            get { return this._Key; }
            set {
                if (this._Key != value) {
                    if (this.ChangeObjectDetail(this._Key, value))
                        this.SetChanged("Key", this._Key, value);
                    this._Key = value;
                }
            }
        }

        /// <summary>
        /// 다국어 테이블 명을 표시 하는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("다국어 테이블 명을 표시 하는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public String DisplayName
        {
            get { return this._DisplayName; }
            set {
                if (this._DisplayName != value) {
                    if (this.ChangeObjectDetail(this._DisplayName, value))
                        this.SetChanged("DisplayName", this._DisplayName, value);
                    this._DisplayName = value;
                }
            }
        }

        /// <summary>
        /// 모든 글자 정보를 가지고 있는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("모든 글자 정보를 가지고 있는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(30, IsRequired = true)]
        public List<BD_ResourceItem> Items
        {
            get { return this._Items; }
            set {
                if (this._Items != value) {
                    // Assigning a new list here replaces the whole set of language entries, and
                    // with them every row they hold, in one recorded change.
                    if (this.ChangeObjectDetail(this._Items, value))
                        this.SetChanged("Items", this._Items, value);
                    this._Items = value;
                }
            }
        }
        /// <summary>
        /// Uses the same fresh-list reset as BD_ResourceItem, so the nested BD_ResourceItem entries
        /// and their rows are dropped from this table all at once.
        /// </summary>
        public override void InitProperty()
        {
            
            this._Key = 0;
            this._DisplayName = null;
            this._Items = new List<BD_ResourceItem>();
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ResouceTable));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 다국어 테이블 설정
    /// </summary>
    [Serializable] [ProtoContract] public class BD_ResourceSetting : HwCommStruct
    {
        /// <summary>
        /// This is the top level of the nesting: a list of tables, each holding language entries,
        /// each holding rows. An empty list here means no tables at all.
        /// </summary>
        private List<BD_ResouceTable> _VectorFontTables = new List<BD_ResouceTable>();

        public BD_ResourceSetting()
        {
            this.StructID = 466;
            this.ProductID = "iasm";
            this.StructVariable = "BD_ResourceSetting";
            this.StructName = "다국어 테이블 설정";
            this.StructDescription = "다국어 테이블 설정 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 모든 글자 정보를 가지고 있습니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("모든 글자 정보를 가지고 있습니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public List<BD_ResouceTable> VectorFontTables
        {
            // As with the other collection properties, callers get the live list, and adding
            // tables to it bypasses the setter's change recording.
            get { return this._VectorFontTables; }
            set {
                if (this._VectorFontTables != value) {
                    if (this.ChangeObjectDetail(this._VectorFontTables, value))
                        this.SetChanged("VectorFontTables", this._VectorFontTables, value);
                    this._VectorFontTables = value;
                }
            }
        }
        /// <summary>
        /// With only one field, the reset amounts to installing an empty table list and clearing
        /// the recorded changes.
        /// </summary>
        public override void InitProperty()
        {
            
            this._VectorFontTables = new List<BD_ResouceTable>();
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ResourceSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 다국어 환경 설정
    /// </summary>
    [Serializable] [ProtoContract] public class BD_ResourceTableSetting : HwCommStruct
    {
        /// <summary>
        /// Stored as given with no range check, so the value can be negative or larger than any
        /// list length; 0 is both the default and the reset value.
        /// </summary>
        private int _DefaultLanguageIndex = 0;
        /// <summary>
        /// Holds BD_LanguageInfo entries (the class defined next) and starts as an empty list.
        /// </summary>
        private List<BD_LanguageInfo> _VectorFontTableLangInfos = new List<BD_LanguageInfo>();

        public BD_ResourceTableSetting()
        {
            this.StructID = 467;
            this.ProductID = "iasm";
            this.StructVariable = "BD_ResourceTableSetting";
            this.StructName = "다국어 환경 설정";
            this.StructDescription = "프로젝트 단위에 다국어  환경 설정 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 기본으로 사용 될 언어의 인덱스 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("기본으로 사용 될 언어의 인덱스 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public int DefaultLanguageIndex
        {
            get { return this._DefaultLanguageIndex; }
            set {
                // The same-value check returns early here too, so setting the current index again
                // leaves the change records untouched.
                if (this._DefaultLanguageIndex != value) {
                    if (this.ChangeObjectDetail(this._DefaultLanguageIndex, value))
                        this.SetChanged("DefaultLanguageIndex", this._DefaultLanguageIndex, value);
                    this._DefaultLanguageIndex = value;
                }
            }
        }

        /// <summary>
        /// 표시 할 수있는 테이블 목록 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("표시 할 수있는 테이블 목록 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public List<BD_LanguageInfo> VectorFontTableLangInfos
        {
            get { return this._VectorFontTableLangInfos; }
            set {
                if (this._VectorFontTableLangInfos != value) {
                    if (this.ChangeObjectDetail(this._VectorFontTableLangInfos, value))
                        this.SetChanged("VectorFontTableLangInfos", this._VectorFontTableLangInfos, value);
                    this._VectorFontTableLangInfos = value;
                }
            }
        }
        public override void InitProperty()
        {
            
            this._DefaultLanguageIndex = 0;
            // A fresh list replaces the old one, so DefaultLanguageIndex keeps its reset value of
            // 0 even though no language entries remain.
            this._VectorFontTableLangInfos = new List<BD_LanguageInfo>();
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ResourceTableSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 언어 정보
    /// </summary>
    [Serializable] [ProtoContract] public class BD_LanguageInfo : HwCommStruct
    {
        /// <summary>
        /// Lang and LangCode are separate fields; nothing here checks that they belong together or
        /// that either one is set.
        /// </summary>
        private String _Lang = null;
        /// <summary>
        /// 0 is the starting and reset value for LangCode, and the setter accepts any int.
        /// </summary>
        private int _LangCode = 0;

        public BD_LanguageInfo()
        {
            this.StructID = 468;
            this.ProductID = "iasm";
            this.StructVariable = "BD_LanguageInfo";
            this.StructName = "언어 정보";
            this.StructDescription = "언어 정보 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 언어 정보를 나타납니다. ex) ko-kr
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("언어 정보를 나타납니다. ex) ko-kr")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public String Lang
        {
            get { return this._Lang; }
            set {
                if (this._Lang != value) {
                    if (this.ChangeObjectDetail(this._Lang, value))
                        this.SetChanged("Lang", this._Lang, value);
                    this._Lang = value;
                }
            }
        }

        /// <summary>
        /// 언어 코드를 나타냅니다. eX) 1,10,24..
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("언어 코드를 나타냅니다. eX) 1,10,24..")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public int LangCode
        {
            get { return this._LangCode; }
            set {
                if (this._LangCode != value) {
                    if (this.ChangeObjectDetail(this._LangCode, value))
                        this.SetChanged("LangCode", this._LangCode, value);
                    this._LangCode = value;
                }
            }
        }
        public override void InitProperty()
        {
            
            this._Lang = null;
            // Both fields go back to their defaults without passing through the setters, so the
            // reset is not recorded as a change.
            this._LangCode = 0;
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_LanguageInfo));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 패턴 정보
    /// </summary>
    [Serializable] [ProtoContract] public class BD_PatternSetting : HwCommStruct
    {
        /// <summary>
        /// The defaults HORIZONTAL, Black and White are repeated in InitProperty and must stay the
        /// same in both places.
        /// </summary>
        private BD_HatchType _HatchType = BD_HatchType.HORIZONTAL;
        /// <summary>
        /// The Color fields are not ProtoMembers themselves. Protobuf carries them through the
        /// private int properties ForeColorSerialized and BackColorSerialized below.
        /// </summary>
        private Color _ForeColor = Color.Black;
        private Color _BackColor = Color.White;

        public BD_PatternSetting()
        {
            this.StructID = 470;
            this.ProductID = "iasm";
            this.StructVariable = "BD_PatternSetting";
            this.StructName = "패턴 정보";
            this.StructDescription = "채우기에 필요한 패턴 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 패턴 종류들을 나타냅니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("패턴 종류들을 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public BD_HatchType HatchType
        {
            get { return this._HatchType; }
            set {
                if (this._HatchType != value) {
                    if (this.ChangeObjectDetail(this._HatchType, value))
                        this.SetChanged("HatchType", this._HatchType, value);
                    this._HatchType = value;
                }
            }
        }
        /// <summary>
        /// 패턴의 전경색을 나타냅니다.
        /// </summary>
        [System.ComponentModel.Category("서식")]
		[System.ComponentModel.Description("패턴의 전경색을 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		public Color ForeColor
		{
			get { return this._ForeColor; }
			set {
				// Color equality in System.Drawing compares the ARGB value and also whether the
				// color is a named known color. Color.Black and
				// Color.FromArgb(Color.Black.ToArgb()) are therefore not equal, and assigning one
				// over the other counts as a change.
				if (this._ForeColor != value) {
					if (this.ChangeObjectDetail(this._ForeColor, value))
						this.SetChanged("ForeColor", this._ForeColor, value);
					this._ForeColor = value;
				}
			}
		}
		/// <summary>
		/// Writes ForeColor under tag 20 as one 32-bit ARGB int. On read, the value goes back
		/// through the ForeColor setter and its change check. Example: Color.Black gives ToArgb() =
		/// -16777216 (0xFF000000), and FromArgb on that int gives an unnamed color with the same
		/// ARGB.
		/// </summary>
		[ProtoMember(20, IsRequired = true)]
    private int ForeColorSerialized
    {
        get { return this.ForeColor.ToArgb(); }
        // Alpha is part of the int, so transparency survives the round trip, but the color's name
        // does not.
        set { this.ForeColor = Color.FromArgb(value); }
    }
        /// <summary>
        /// 패턴의 배경색을 나타냅니다.
        /// </summary>
        [System.ComponentModel.Category("서식")]
		[System.ComponentModel.Description("패턴의 배경색을 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		public Color BackColor
		{
			get { return this._BackColor; }
			set {
				if (this._BackColor != value) {
					if (this.ChangeObjectDetail(this._BackColor, value))
						this.SetChanged("BackColor", this._BackColor, value);
					this._BackColor = value;
				}
			}
		}
		/// <summary>
		/// Same scheme for BackColor under tag 30. Example: Color.White gives ToArgb() = -1
		/// (0xFFFFFFFF), which FromArgb turns back into opaque white.
		/// </summary>
		[ProtoMember(30, IsRequired = true)]
    private int BackColorSerialized
    {
        get { return this.BackColor.ToArgb(); }
        set { this.BackColor = Color.FromArgb(value); }
    }
        /// <summary>
        /// Puts the named colors straight into the fields, bypassing the setters and the Color
        /// equality check, so the reset records nothing.
        /// </summary>
        public override void InitProperty()
        {
            
            this._HatchType = BD_HatchType.HORIZONTAL;
            this._ForeColor = Color.Black;
            this._BackColor = Color.White;
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_PatternSetting));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            return "";
        }    
    }
    /// <summary>
    /// 스크립트
    /// </summary>
    [Serializable] [ProtoContract] public class BD_ScriptCommon : HwCommStruct
    {
        /// <summary>
        /// DrawInfo and RuleInfo start as null references, so a new script has no BD_GraphicsLayer
        /// and no RuleEngineGroup until one is assigned.
        /// </summary>
        private BD_GraphicsLayer _DrawInfo = null;
        private RuleEngineGroup _RuleInfo = null;
        private String _ScriptInfo = null;
        /// <summary>
        /// Type starts as BD_ScriptLanguage.Rule. Nothing in this class reads Type, so RuleInfo,
        /// ScriptInfo and Calculatorinfo can all hold values whatever Type is set to.
        /// </summary>
        private BD_ScriptLanguage _Type = BD_ScriptLanguage.Rule;
        private String _Title = null;
        /// <summary>
        /// Unlike the other string fields in this file, Calculatorinfo starts as an empty string
        /// rather than null, and InitProperty restores the empty string as well.
        /// </summary>
        private String _Calculatorinfo = "";

        public BD_ScriptCommon()
        {
            this.StructID = 485;
            this.ProductID = "iasm";
            this.StructVariable = "BD_ScriptCommon";
            this.StructName = "스크립트";
            this.StructDescription = "객체에서 사용 되는 스크립트 정보를 가지고 있는 클래스 입니다.";
            this.Version = 1;
            this.UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            this.TableName = "";
            this.UseHistory = false;
        }

        /// <summary>
        /// 스크립트에서 결과가 true 일 경우에 사용 되는 서식 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("서식")]
		[System.ComponentModel.Description("스크립트에서 결과가 true 일 경우에 사용 되는 서식 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(10, IsRequired = true)]
        public BD_GraphicsLayer DrawInfo
        {
            get { return this._DrawInfo; }
            set {
                // For these reference-typed fields, != decides by object reference, so assigning
                // the same layer object again records nothing.
                if (this._DrawInfo != value) {
                    if (this.ChangeObjectDetail(this._DrawInfo, value))
                        this.SetChanged("DrawInfo", this._DrawInfo, value);
                    // The assigned layer is stored by reference, so later edits made through that
                    // object show up here with no SetChanged record on this script.
                    this._DrawInfo = value;
                }
            }
        }

        /// <summary>
        /// 조건문을 Rule엔진으로 선택 할 경우에 사용 되는 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("Rule")]
		[System.ComponentModel.Description("조건문을 Rule엔진으로 선택 할 경우에 사용 되는 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(20, IsRequired = true)]
        public RuleEngineGroup RuleInfo
        {
            get { return this._RuleInfo; }
            set {
                if (this._RuleInfo != value) {
                    if (this.ChangeObjectDetail(this._RuleInfo, value))
                        this.SetChanged("RuleInfo", this._RuleInfo, value);
                    this._RuleInfo = value;
                }
            }
        }

        /// <summary>
        /// 조건 종류에 Rule을 제외한 항목들의 코드 작성한 정보 입니다.
        /// </summary>
		[System.ComponentModel.Category("스크립트")]
		[System.ComponentModel.Description("조건 종류에 Rule을 제외한 항목들의 코드 작성한 정보 입니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(30, IsRequired = true)]
        public String ScriptInfo
        {
            get { return this._ScriptInfo; }
            set {
                if (this._ScriptInfo != value) {
                    if (this.ChangeObjectDetail(this._ScriptInfo, value))
                        this.SetChanged("ScriptInfo", this._ScriptInfo, value);
                    this._ScriptInfo = value;
                }
            }
        }

        /// <summary>
        /// 조건문에서 사용 될 스크립트 타입을 나타냅니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("조건문에서 사용 될 스크립트 타입을 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(40, IsRequired = true)]
        public BD_ScriptLanguage Type
        {
            get { return this._Type; }
            set {
                // Switching Type only records and stores the new value; the rule and script data
                // set for the old type are kept.
                if (this._Type != value) {
                    if (this.ChangeObjectDetail(this._Type, value))
                        this.SetChanged("Type", this._Type, value);
                    this._Type = value;
                }
            }
        }

        /// <summary>
        /// 스크립트 제목 명칭을 나타냅니다.
        /// </summary>
		[System.ComponentModel.Category("기본")]
		[System.ComponentModel.Description("스크립트 제목 명칭을 나타냅니다.")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(50, IsRequired = true)]
        public String Title
        {
            get { return this._Title; }
            set {
                // Title follows the same string rule as the other text properties: equal contents
                // record nothing, and null versus "" counts as a change.
                if (this._Title != value) {
                    if (this.ChangeObjectDetail(this._Title, value))
                        this.SetChanged("Title", this._Title, value);
                    this._Title = value;
                }
            }
        }

        /// <summary>
        /// Calculator 계산 String 정보
        /// </summary>
		[System.ComponentModel.Category("Calculator")]
		[System.ComponentModel.Description("Calculator 계산 String 정보")]
		[Localizable(true)]
		[BrowsableAttribute(true)]
		[ProtoMember(60, IsRequired = true)]
        public String Calculatorinfo
        {
            get { return this._Calculatorinfo; }
            set {
                if (this._Calculatorinfo != value) {
                    if (this.ChangeObjectDetail(this._Calculatorinfo, value))
                        this.SetChanged("Calculatorinfo", this._Calculatorinfo, value);
                    this._Calculatorinfo = value;
                }
            }
        }
        /// <summary>
        /// Resets all six fields, dropping the DrawInfo and RuleInfo references and restoring Rule
        /// as the type, before ClearChanged discards the recorded changes.
        /// </summary>
        public override void InitProperty()
        {
            
            this._DrawInfo = null;
            this._RuleInfo = null;
            this._ScriptInfo = null;
            this._Type = BD_ScriptLanguage.Rule;
            this._Title = null;
            this._Calculatorinfo = "";
 this.ClearChanged();
        }
        protected override void MakeProperty()
        {
            // The entries come from metadata for typeof(BD_ScriptCommon), so the names the lookups
            // below can match are the ones that metadata provides for this class.
            this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(BD_ScriptCommon));
        }

        public TextBoxExSimple GetPropertyInfo(String propertyName)
        {
            // Normalizing with ToTrimLower here, and for each Field in the loop, makes both sides
            // go through the same transformation before they are compared.
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a];
            }
            return null;
        }

        public String GetPropertyUnit(String propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < this.AllProperty.Count; a++)
            {
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
                    return this.AllProperty[a].Unit;
            }
            // Returns an empty string when no Field matches, matching the no-match result of
            // GetPropertyUnit in every other class in this file.
            return "";
        }    
    }
}
