/*
 * Holds one settings record: a HashCode string, a display name, a UseSave flag, and four
 * connection fields grouped under one Category (server address, database, user ID and password).
 * It is serialized by protobuf-net under tags 10 to 70. Each setter skips equal values and
 * otherwise runs ChangeObjectDetail, which decides whether SetChanged logs the old and new values
 * before the field is overwritten. The constructor fills the inherited identity fields and gives
 * HashCode a generated value. InitProperty resets everything, including HashCode, to null or false
 * and clears the change log. The two lookup methods search AllProperty, which MakeProperty builds.
 */
namespace sydetro.Type {
    using System;


    [Serializable]
    [ProtoBuf.ProtoContract]
    public class SaveDataSetting : HwCommStruct
    {
        #region Property
	/// <summary>
	/// Protobuf tag 10 with IsRequired, so the value is always written. The empty Description
	/// leaves nothing for a property grid to show for this field. The tag must not be reused if the
	/// field moves.
	/// </summary>
	[System.ComponentModel.Category("자동설정"), System.ComponentModel.Description(""), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(10, IsRequired = true)]
        public string HashCode
        {
            get { return _HashCode; }
            set
            {
                // String != compares text, not references, so assigning an equal string leaves
                // both the field and the change log untouched. For example, going from null to a
                // new value passes null as the old value to ChangeObjectDetail and, if it agrees,
                // to SetChanged.
                if (_HashCode != value)
                {
                    if (ChangeObjectDetail(_HashCode, value))
                        SetChanged("HashCode", _HashCode, value);
                    _HashCode = value;
                }
            }
        }
	private string _HashCode = null;

	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("표시명입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(20, IsRequired = true)]
        public string Display
        {
            get { return _Display; }
            set
            {
                if (_Display != value)
                {
                    if (ChangeObjectDetail(_Display, value))
                        SetChanged("Display", _Display, value);
                    _Display = value;
                }
            }
        }
	private string _Display = null;

	/// <summary>
	/// UseSave is a plain bool with the same change-tracked setter. A fresh object and one reset by
	/// InitProperty both start at false.
	/// </summary>
	[System.ComponentModel.Category("기본설정"), System.ComponentModel.Description("저장 여부입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(30, IsRequired = true)]
        public bool UseSave
        {
            get { return _UseSave; }
            set
            {
                if (_UseSave != value)
                {
                    if (ChangeObjectDetail(_UseSave, value))
                        SetChanged("UseSave", _UseSave, value);
                    _UseSave = value;
                }
            }
        }
	private bool _UseSave = false;

	/// <summary>
	/// Category groups this field with MSSQL_ServerDB, MSSQL_UID and MSSQL_PW in a PropertyGrid.
	/// The string literal passed to SetChanged must be kept in step with the property name if the
	/// property is renamed.
	/// </summary>
	[System.ComponentModel.Category("SQL서버설정"), System.ComponentModel.Description("DB 서버 주소입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(40, IsRequired = true)]
        public string MSSQL_ServerAddr
        {
            get { return _MSSQL_ServerAddr; }
            set
            {
                if (_MSSQL_ServerAddr != value)
                {
                    if (ChangeObjectDetail(_MSSQL_ServerAddr, value))
                        SetChanged("MSSQL_ServerAddr", _MSSQL_ServerAddr, value);
                    _MSSQL_ServerAddr = value;
                }
            }
        }
	private string _MSSQL_ServerAddr = null;

	[System.ComponentModel.Category("SQL서버설정"), System.ComponentModel.Description("DB명입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(50, IsRequired = true)]
        public string MSSQL_ServerDB
        {
            get { return _MSSQL_ServerDB; }
            set
            {
                if (_MSSQL_ServerDB != value)
                {
                    if (ChangeObjectDetail(_MSSQL_ServerDB, value))
                        SetChanged("MSSQL_ServerDB", _MSSQL_ServerDB, value);
                    _MSSQL_ServerDB = value;
                }
            }
        }
	private string _MSSQL_ServerDB = null;

	[System.ComponentModel.Category("SQL서버설정"), System.ComponentModel.Description("SQL 계정입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(60, IsRequired = true)]
        public string MSSQL_UID
        {
            get { return _MSSQL_UID; }
            set
            {
                if (_MSSQL_UID != value)
                {
                    if (ChangeObjectDetail(_MSSQL_UID, value))
                        SetChanged("MSSQL_UID", _MSSQL_UID, value);
                    _MSSQL_UID = value;
                }
            }
        }
	private string _MSSQL_UID = null;

	/// <summary>
	/// Like the other fields, this is a plain string serialized under its own tag, 70.
	/// </summary>
	[System.ComponentModel.Category("SQL서버설정"), System.ComponentModel.Description("암호입니다."), System.ComponentModel.Localizable(true), System.ComponentModel.Browsable(true), ProtoBuf.ProtoMember(70, IsRequired = true)]
        public string MSSQL_PW
        {
            get { return _MSSQL_PW; }
            set
            {
                if (_MSSQL_PW != value)
                {
                    if (ChangeObjectDetail(_MSSQL_PW, value))
                        SetChanged("MSSQL_PW", _MSSQL_PW, value);
                    _MSSQL_PW = value;
                }
            }
        }
	private string _MSSQL_PW = null;

        #endregion Property

        /// <summary>
        /// StructID 80 distinguishes this type from SendDataSetting, whose StructName and
        /// StructDescription text are identical to the ones here.
        /// </summary>
        public SaveDataSetting()
        {
            StructID = 80;
            ProductID = "iasm";
            StructVariable = "SaveDataSetting";
            StructName = "데이터 저장 세트";
            StructDescription = "저장(또는 통신)에 대한 설정을 갖는 클래스. 저장(Active)여부와 DeadBand 사용여부, 종류를 설정합니다.";
            Version = 1;
            // HashCode is set through the property, not the field, so the setter runs: the
            // null-to-generated-value change goes through ChangeObjectDetail and may be logged.
            // The generator's arguments are passed as they stand.
            HashCode = iasm.Convert.MakeSerialNoString(30, true, false, false);
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }

        /// <summary>
        /// Writes the fields directly and then calls ClearChanged, so the reset leaves no logged
        /// changes. Unlike the constructor, this sets HashCode to null and does not generate a new
        /// one. After a reset, HashCode stays null until something assigns it.
        /// </summary>
        public override void InitProperty()
        {
	_HashCode = null;
	_Display = null;
	_UseSave = false;
	_MSSQL_ServerAddr = null;
	_MSSQL_ServerDB = null;
	_MSSQL_UID = null;
	_MSSQL_PW = null;
            ClearChanged();
        }

        /// <summary>
        /// AllProperty is built from typeof(SaveDataSetting). GetPropertyInfo and GetPropertyUnit
        /// read only this list, so until it is filled, they can find nothing.
        /// </summary>
        protected override void MakeProperty()
        {
            AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(SaveDataSetting));
        }

        /// <summary>
        /// Both sides pass through ToTrimLower before comparison. The first matching entry in list
        /// order wins. The result is null when nothing matches, so callers must check before
        /// dereferencing.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a];
            }
            return null;
        }

        /// <summary>
        /// Uses the same lookup as GetPropertyInfo, but returns the Unit field. A name that is not
        /// found yields "" instead of null.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int a = 0; a < AllProperty.Count; a++)
            {
                if (AllProperty[a].Field.ToTrimLower() == propertyName)
                    return AllProperty[a].Unit;
            }
            return "";
        }

	}
}
