/*
 * Declares the protobuf-serialized settings records for a watchdog run, the key set and paging
 * records, and a write request, all built on HwCommStruct. Each constructor fills in the same
 * metadata fields, and MakeProperty loads AllProperty from SystemCOMMCODEINFO for its own type.
 * GetPropertyInfo and GetPropertyUnit then search that list by name. Every property setter skips
 * unchanged values, asks ChangeObjectDetail whether to record the change, reports it through
 * SetChanged and only then stores the new value. InitProperty resets the fields directly, without
 * going through the setters, and calls ClearChanged last.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Groups the options for one watchdog run: an int flag value, two ScriptSetting slots, a
    /// string key list and four link-setting records. Each one is written under its own protobuf
    /// tag from 10 to 90.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class WatchRunSetting : HwCommStruct
    {
        /// <summary>
        /// Starts at 0 both here and after InitProperty, so a fresh or reset record has no execute
        /// bits set.
        /// </summary>
        int _WatchDogExecute = 0;
        ScriptSetting _MathCalculator = null;
        ScriptSetting _Script = null;
        CSDLLLinkSetting _RunCShartDLL = null;
        /// <summary>
        /// Null until InitProperty replaces it with a list owned by this record. Code that reads
        /// ValueDuplicateKey before that has to handle null.
        /// </summary>
        HwCommList<string> _ValueDuplicateKey = null;
        MatlabLinkSetting _RunMatlab = null;
        RLinkSetting _RunRLanguage = null;
        PythonLinkSetting _RunPython = null;
        AlarmExpLinkSetting _RunAlarmCalculator = null;
        #region ==========> Constructor <==========
        /// <summary>
        /// StructID 218 sets this type apart from the others declared here (219–223, 230, 240 and
        /// 250). Keep these numbers distinct when adding a type.
        /// </summary>
        public WatchRunSetting()
        {
            StructID = 218;
            ProductID = "iasm";
            StructVariable = "WatchRunSetting"; 
            StructName = "WatchDog 실행 설정"; 
            StructDescription = "WatchDog 진입후 실행하게될 옵션을 설정합니다."; 
            Version = 1;
            // Every class declared here uses KeyPropertyDB with an empty TableName and history
            // turned off.
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        #region ==========> Property <==========
        /// <summary>
        /// IsRequired = true makes protobuf-net write the member even when it holds its default
        /// value. The tag number 10 must stay fixed so data already written can still be read.
        /// </summary>
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("WatchRun의 BitFlagEnum")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public int WatchDogExecute
		{
			get { return this._WatchDogExecute; }
			set 
			{ 
				// For an int this is a plain value comparison, so setting the current value again
				// does nothing at all.
				if (this._WatchDogExecute != value)
				{
					// Trace: changing from 0 to 5 calls ChangeObjectDetail(0, 5). If that returns
					// true, SetChanged("WatchDogExecute", 0, 5) runs, and the field becomes 5
					// either way. SetChanged must run before the assignment, because it still
					// receives the old value from the field.
					if (this.ChangeObjectDetail(_WatchDogExecute, value))
						this.SetChanged("WatchDogExecute", _WatchDogExecute, value);
					// The assignment happens even when ChangeObjectDetail returns false. In that
					// case the value changes but no change is recorded.
					this._WatchDogExecute = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public ScriptSetting MathCalculator
		{
			get { return this._MathCalculator; }
			set 
			{ 
				// For the ScriptSetting slots, != uses reference comparison unless that type
				// defines its own operator. Editing the object already stored here therefore never
				// passes through this setter.
				if (this._MathCalculator != value)
				{
					if (this.ChangeObjectDetail(_MathCalculator, value))
						this.SetChanged("MathCalculator", _MathCalculator, value);
					this._MathCalculator = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public ScriptSetting Script
		{
			get { return this._Script; }
			set 
			{ 
				if (this._Script != value)
				{
					if (this.ChangeObjectDetail(_Script, value))
						this.SetChanged("Script", _Script, value);
					this._Script = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public CSDLLLinkSetting RunCShartDLL
		{
			get { return this._RunCShartDLL; }
			set 
			{ 
				// The property name is spelled RunCShartDLL in the code, the tag and the
				// SetChanged key alike. Renaming one of them alone would break the match with the
				// others.
				if (this._RunCShartDLL != value)
				{
					if (this.ChangeObjectDetail(_RunCShartDLL, value))
						this.SetChanged("RunCShartDLL", _RunCShartDLL, value);
					this._RunCShartDLL = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(50, IsRequired = true)]
		public HwCommList<string> ValueDuplicateKey
		{
			get { return this._ValueDuplicateKey; }
			set 
			{ 
				// The setter attaches no PropertiChange handler to an assigned list. Only
				// InitProperty wires a list's edits back to SetChanged.
				if (this._ValueDuplicateKey != value)
				{
					if (this.ChangeObjectDetail(_ValueDuplicateKey, value))
						this.SetChanged("ValueDuplicateKey", _ValueDuplicateKey, value);
					this._ValueDuplicateKey = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(60, IsRequired = true)]
		public MatlabLinkSetting RunMatlab
		{
			get { return this._RunMatlab; }
			set 
			{ 
				if (this._RunMatlab != value)
				{
					if (this.ChangeObjectDetail(_RunMatlab, value))
						this.SetChanged("RunMatlab", _RunMatlab, value);
					this._RunMatlab = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(70, IsRequired = true)]
		public RLinkSetting RunRLanguage
		{
			get { return this._RunRLanguage; }
			set 
			{ 
				if (this._RunRLanguage != value)
				{
					if (this.ChangeObjectDetail(_RunRLanguage, value))
						this.SetChanged("RunRLanguage", _RunRLanguage, value);
					this._RunRLanguage = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(80, IsRequired = true)]
		public PythonLinkSetting RunPython
		{
			get { return this._RunPython; }
			set 
			{ 
				if (this._RunPython != value)
				{
					if (this.ChangeObjectDetail(_RunPython, value))
						this.SetChanged("RunPython", _RunPython, value);
					this._RunPython = value;
				}
			}
        }

        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(90, IsRequired = true)]
		public AlarmExpLinkSetting RunAlarmCalculator
		{
			get { return this._RunAlarmCalculator; }
			set 
			{ 
				if (this._RunAlarmCalculator != value)
				{
					if (this.ChangeObjectDetail(_RunAlarmCalculator, value))
						this.SetChanged("RunAlarmCalculator", _RunAlarmCalculator, value);
					this._RunAlarmCalculator = value;
				}
			}
        }

		#endregion

		/// <summary>
		/// Resets every field to the same defaults as the field initializers, except
		/// ValueDuplicateKey, which gets a new list here instead of null.
		/// </summary>
		public override void InitProperty()
		{
			this._WatchDogExecute = 0;
			this._MathCalculator = null;
			this._Script = null;
			this._RunCShartDLL = null;
			// Passing this to the constructor ties the new list to this record. The old list, if
			// any, is dropped and its handler with it.
			this._ValueDuplicateKey = new HwCommList<string>(this);
			// When the list reports an edit, the same list instance goes to SetChanged as both the
			// old and the new value. What is recorded is only that "ValueDuplicateKey" changed,
			// not a before and after pair.
			this._ValueDuplicateKey.PropertiChange = ex => this.SetChanged("ValueDuplicateKey", _ValueDuplicateKey, _ValueDuplicateKey);
			this._RunMatlab = null;
			this._RunRLanguage = null;
			this._RunPython = null;
			this._RunAlarmCalculator = null;
			// Runs after every field is set, so the record ends the reset with no pending changes,
			// whatever the list setup may have triggered.
			this.ClearChanged();
		}
		/// <summary>
		/// AllProperty is filled here. GetPropertyInfo and GetPropertyUnit both read it, so this
		/// must have run before either is called.
		/// </summary>
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( WatchRunSetting ) );
		}
		/// <summary>
		/// Scans AllProperty in order and returns the first entry whose Field matches after both
		/// sides pass through ToTrimLower. With an empty list, or with no match, the loop ends and
		/// the result is null.
		/// </summary>
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            // The argument and each Field go through the same normalization, so the match cannot
            // depend on a difference ToTrimLower removes.
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        /// <summary>
        /// Uses the same first-match scan as GetPropertyInfo but returns the entry's Unit. A name
        /// that is not found yields an empty string rather than null, so callers cannot tell an
        /// unknown name from a property with an empty Unit.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Carries only the metadata set in the constructor and declares no properties of its own. Its
    /// protobuf contract therefore adds no members beyond those HwCommStruct may provide.
    /// MatlabLinkSetting, RLinkSetting, PythonLinkSetting and AlarmExpLinkSetting follow the same
    /// shape.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class CSDLLLinkSetting : HwCommStruct
    {
        #region ==========> Constructor <==========
        public CSDLLLinkSetting()
        {
            StructID = 219;
            ProductID = "iasm";
            StructVariable = "CSDLLLinkSetting"; 
            StructName = "CS DLL 연동설정"; 
            StructDescription = "WatchDog실행중 C# DLL의 연동 정보에 대해 설정 합니다."; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

		/// <summary>
		/// With no fields of its own to reset, this only clears the recorded changes.
		/// </summary>
		public override void InitProperty()
		{
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( CSDLLLinkSetting ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Same shape as CSDLLLinkSetting with StructID 220. This is the type held by
    /// WatchRunSetting.RunMatlab.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MatlabLinkSetting : HwCommStruct
    {
        #region ==========> Constructor <==========
        public MatlabLinkSetting()
        {
            StructID = 220;
            ProductID = "iasm";
            StructVariable = "MatlabLinkSetting"; 
            StructName = "Matlab 연동설정"; 
            StructDescription = "WatchDog실행중 Matlab의 연동 정보에 대해 설정 합니다."; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

		public override void InitProperty()
		{
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( MatlabLinkSetting ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Same shape with StructID 221, held by WatchRunSetting.RunRLanguage.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class RLinkSetting : HwCommStruct
    {
        #region ==========> Constructor <==========
        public RLinkSetting()
        {
            StructID = 221;
            ProductID = "iasm";
            StructVariable = "RLinkSetting"; 
            StructName = "R 실행 연동 설정"; 
            StructDescription = "WatchDog실행중 R언어의 연동 정보에 대해 설정 합니다."; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

		public override void InitProperty()
		{
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( RLinkSetting ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Same shape with StructID 222, held by WatchRunSetting.RunPython.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class PythonLinkSetting : HwCommStruct
    {
        #region ==========> Constructor <==========
        public PythonLinkSetting()
        {
            StructID = 222;
            ProductID = "iasm";
            StructVariable = "PythonLinkSetting"; 
            StructName = "WatchDog실행중 C# DLL의 연동 정보에 대해 설정 합니다."; 
            StructDescription = "WatchDog실행중 Python언어의 연동 정보에 대해 설정 합니다."; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

		public override void InitProperty()
		{
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( PythonLinkSetting ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Same shape with StructID 223, held by WatchRunSetting.RunAlarmCalculator.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class AlarmExpLinkSetting : HwCommStruct
    {
        #region ==========> Constructor <==========
        public AlarmExpLinkSetting()
        {
            StructID = 223;
            ProductID = "iasm";
            StructVariable = "AlarmExpLinkSetting"; 
            StructName = "알람판단기 연동실행 정보"; 
            StructDescription = "WatchDog실행중 알람판단기의 연동 정보에 대해 설정 합니다."; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

		public override void InitProperty()
		{
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( AlarmExpLinkSetting ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Describes which keys a request targets. It holds a KeySetType selector, a set number,
    /// optional paging data and a list of LinkKeyInfo entries, tagged 10 to 40. WriteRequestData
    /// carries one of these as Keys.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class KeySetInfo : HwCommStruct
    {
        #region ==========> Constructor <==========
        public KeySetInfo()
        {
            StructID = 230;
            ProductID = "iasm";
            StructVariable = "KeySetInfo"; 
            StructName = "키 대상 목록"; 
            StructDescription = "키 Set에 대한 정보에 대해 설정합니다. (동시 단위로 호출가능한 세트번호)"; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        #region ==========> Property <==========
        /// <summary>
        /// ALLKey is both the initial value and the value InitProperty restores.
        /// </summary>
        KeySetType _SetType = KeySetType.ALLKey;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Enum KeySetType 사용")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public KeySetType SetType
		{
			get { return this._SetType; }
			set 
			{ 
				if (this._SetType != value)
				{
					if (this.ChangeObjectDetail(_SetType, value))
						this.SetChanged("SetType", _SetType, value);
					this._SetType = value;
				}
			}
        }

        /// <summary>
        /// Unsigned, so it cannot go below 0. It starts at 0 and returns to 0 on reset.
        /// </summary>
        uint _SetNo = 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Set인 경우 번호")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public uint SetNo
		{
			get { return this._SetNo; }
			set 
			{ 
				if (this._SetNo != value)
				{
					if (this.ChangeObjectDetail(_SetNo, value))
						this.SetChanged("SetNo", _SetNo, value);
					this._SetNo = value;
				}
			}
        }

        /// <summary>
        /// Null both at construction and after reset, so readers must check for null before using
        /// the paging fields.
        /// </summary>
        PagingInfo _PagingInfo = null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Class PageInfo 변수 사용")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public PagingInfo PagingInfo
		{
			get { return this._PagingInfo; }
			set 
			{ 
				if (this._PagingInfo != value)
				{
					if (this.ChangeObjectDetail(_PagingInfo, value))
						this.SetChanged("PagingInfo", _PagingInfo, value);
					this._PagingInfo = value;
				}
			}
        }

        /// <summary>
        /// Unlike the other reference fields here, this starts as an empty list rather than null.
        /// Readers can iterate it right away unless someone assigns null through the setter.
        /// </summary>
        List<LinkKeyInfo> _KeyList = new List<LinkKeyInfo>();
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Class LinkKeyInfo List 변수 사용")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public List<LinkKeyInfo> KeyList
		{
			// The setter compares list references. Adding or removing items on the returned list
			// changes the contents without SetChanged ever running.
			get { return this._KeyList; }
			set 
			{ 
				if (this._KeyList != value)
				{
					if (this.ChangeObjectDetail(_KeyList, value))
						this.SetChanged("KeyList", _KeyList, value);
					this._KeyList = value;
				}
			}
        }

		#endregion

		/// <summary>
		/// Restores the initializer values field by field, then clears the recorded changes.
		/// </summary>
		public override void InitProperty()
		{
			this._SetType = KeySetType.ALLKey;
			this._SetNo = 0;
			this._PagingInfo = null;
			// A new list replaces the old one, not a cleared one. Anyone still holding the
			// previous list keeps its items, and that list is no longer linked to this record.
			this._KeyList = new List<LinkKeyInfo>();
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( KeySetInfo ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Holds four unsigned counters for paged loading, tagged 10 to 40, and no code here derives
    /// one from another. PageCount and CurPage keep whatever values are assigned, with no check
    /// against TotalRecordCount or PageSize.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class PagingInfo : HwCommStruct
    {
        #region ==========> Constructor <==========
        public PagingInfo()
        {
            StructID = 240;
            ProductID = "iasm";
            StructVariable = "PagingInfo"; 
            StructName = "페이징 정보"; 
            StructDescription = "불러오기 페이지 정보를 관리하는 구조체 입니다."; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        #region ==========> Property <==========
        /// <summary>
        /// All four counters start at 0 and return to 0 on reset, so a PageSize of 0 is a normal
        /// state. Code that divides by it must guard against that.
        /// </summary>
        uint _TotalRecordCount = 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("전체 데이터 갯수")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public uint TotalRecordCount
		{
			get { return this._TotalRecordCount; }
			set 
			{ 
				if (this._TotalRecordCount != value)
				{
					if (this.ChangeObjectDetail(_TotalRecordCount, value))
						this.SetChanged("TotalRecordCount", _TotalRecordCount, value);
					this._TotalRecordCount = value;
				}
			}
        }

        uint _PageSize = 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("페이지 크기")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public uint PageSize
		{
			get { return this._PageSize; }
			set 
			{ 
				if (this._PageSize != value)
				{
					if (this.ChangeObjectDetail(_PageSize, value))
						this.SetChanged("PageSize", _PageSize, value);
					this._PageSize = value;
				}
			}
        }

        uint _PageCount = 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("페이지 갯수")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(30, IsRequired = true)]
		public uint PageCount
		{
			get { return this._PageCount; }
			set 
			{ 
				if (this._PageCount != value)
				{
					if (this.ChangeObjectDetail(_PageCount, value))
						this.SetChanged("PageCount", _PageCount, value);
					this._PageCount = value;
				}
			}
        }

        uint _CurPage = 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("현재 페이지")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public uint CurPage
		{
			get { return this._CurPage; }
			set 
			{ 
				if (this._CurPage != value)
				{
					if (this.ChangeObjectDetail(_CurPage, value))
						this.SetChanged("CurPage", _CurPage, value);
					this._CurPage = value;
				}
			}
        }

		#endregion

		/// <summary>
		/// Zeroes all four counters directly and then clears the recorded changes, so no reset step
		/// is recorded as an edit.
		/// </summary>
		public override void InitProperty()
		{
			this._TotalRecordCount = 0;
			this._PageSize = 0;
			this._PageCount = 0;
			this._CurPage = 0;
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( PagingInfo ) );
		}
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }

    /// <summary>
    /// Request record with StructID 250: a job key, a SimNo value, a DataTableType, a KeySetInfo, a
    /// DataTimeInfo and a raw byte payload. The tags are 10, 11, 15, 20, 40 and 70, and the gaps
    /// between them are simply numbers left unused.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class WriteRequestData : HwCommStruct
    {
        #region ==========> Constructor <==========
        public WriteRequestData()
        {
            StructID = 250;
            ProductID = "iasm";
            StructVariable = "WriteRequestData"; 
            StructName = "Write 요청 데이터"; 
            StructDescription = "[통신] 키 배열, Byte 조합으로 BD에 데이터 등록 요청하는 Class"; 
            Version = 1;
            UseDBAutomation = HwDBAutomation.KeyPropertyDB;
            TableName = "";
            UseHistory = false;
        }
        #endregion

        #region ==========> Property <==========
        /// <summary>
        /// Null both initially and after reset.
        /// </summary>
        string _JobKey = null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("WriteRequestData 등록요청 키")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(10, IsRequired = true)]
		public string JobKey
		{
			get { return this._JobKey; }
			set 
			{ 
				// For a string, != compares characters, not references. Assigning an equal string
				// built elsewhere therefore counts as no change.
				if (this._JobKey != value)
				{
					if (this.ChangeObjectDetail(_JobKey, value))
						this.SetChanged("JobKey", _JobKey, value);
					this._JobKey = value;
				}
			}
        }

        /// <summary>
        /// Unsigned, starting at 0. Its tag 11 sits between JobKey and DataType, so new members
        /// must not reuse it.
        /// </summary>
        uint _SimNo = 0;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("시뮬레이션 사용 여부")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(11, IsRequired = true)]
		public uint SimNo
		{
			get { return this._SimNo; }
			set 
			{ 
				if (this._SimNo != value)
				{
					if (this.ChangeObjectDetail(_SimNo, value))
						this.SetChanged("SimNo", _SimNo, value);
					this._SimNo = value;
				}
			}
        }

        /// <summary>
        /// OnePointData is the value both at construction and after InitProperty.
        /// </summary>
        DataTableType _DataType = DataTableType.OnePointData;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Enum DataTableType 사용")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(15, IsRequired = true)]
		public DataTableType DataType
		{
			get { return this._DataType; }
			set 
			{ 
				if (this._DataType != value)
				{
					if (this.ChangeObjectDetail(_DataType, value))
						this.SetChanged("DataType", _DataType, value);
					this._DataType = value;
				}
			}
        }

        /// <summary>
        /// Null until assigned. The setter compares references, so edits made inside the KeySetInfo
        /// it points to never reach this record's SetChanged.
        /// </summary>
        KeySetInfo _Keys = null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("전체 Unique 키(다중 지원)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(20, IsRequired = true)]
		public KeySetInfo Keys
		{
			get { return this._Keys; }
			set 
			{ 
				if (this._Keys != value)
				{
					if (this.ChangeObjectDetail(_Keys, value))
						this.SetChanged("Keys", _Keys, value);
					this._Keys = value;
				}
			}
        }

        DataTimeInfo _TimeData = null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("Class DataTimeInfo 변수 사용")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(40, IsRequired = true)]
		public DataTimeInfo TimeData
		{
			get { return this._TimeData; }
			set 
			{ 
				if (this._TimeData != value)
				{
					if (this.ChangeObjectDetail(_TimeData, value))
						this.SetChanged("TimeData", _TimeData, value);
					this._TimeData = value;
				}
			}
        }

        /// <summary>
        /// The payload is stored as the array reference given to the setter, not a copy. Later
        /// writes into that array change this record's Data without going through the setter.
        /// </summary>
        byte[] _Data = null;
        [System.ComponentModel.Category("")]
        [System.ComponentModel.Description("다중 데이터(고정+유동 모두 수용. 유동은 앞에 ByteLen 붙혀서 반복)")]
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Browsable(true)]
		[ProtoMember(70, IsRequired = true)]
		public byte[] Data
		{
			get { return this._Data; }
			set 
			{ 
				// For byte[], != compares references. An array with identical contents but a
				// different instance is treated as a change, while the same instance is not, even
				// after its bytes were edited.
				if (this._Data != value)
				{
					if (this.ChangeObjectDetail(_Data, value))
						this.SetChanged("Data", _Data, value);
					this._Data = value;
				}
			}
        }

		#endregion

		/// <summary>
		/// Returns every field to its initializer value, including OnePointData for DataType, and
		/// then clears the recorded changes.
		/// </summary>
		public override void InitProperty()
		{
			this._JobKey = null;
			this._SimNo = 0;
			this._DataType = DataTableType.OnePointData;
			this._Keys = null;
			this._TimeData = null;
			this._Data = null;
			this.ClearChanged();
		}
		protected override void MakeProperty()
		{
			this.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo( typeof( WriteRequestData ) );
		}
		/// <summary>
		/// Scans AllProperty, which MakeProperty fills for WriteRequestData, with the same
		/// first-match and null-on-miss rule as the other classes in this file.
		/// </summary>
		public TextBoxExSimple GetPropertyInfo(string propertyName)
		{
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
                if (this.AllProperty[a].Field.ToTrimLower() == propertyName)
				    return this.AllProperty[a];
            return null;
        }
        /// <summary>
        /// Returns the Unit of the first matching entry, or an empty string when nothing matches,
        /// as in the other classes here.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
			for( int a=0; a<this.AllProperty.Count; a++ )
				if( this.AllProperty[a].Field.ToTrimLower() == propertyName )
                    return this.AllProperty[a].Unit;
            return "";
        }
    }
}
