/*
 * Holds one read request for data: a job key, a SimNo, a table type, a key set, a limit, a list of
 * conditions and a compressor setting. Protobuf-net serialises each one under a fixed tag, and
 * each is edited through a setter that stores any differing value and records old and new values
 * when ChangeObjectDetail allows. ReadCountRequestData uses the same fields and tags except
 * Compressor at tag 50. InitProperty restores the declared defaults and clears the change record.
 * MakeProperty loads the property table that GetPropertyInfo and GetPropertyUnit search.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;  
 
using System.ComponentModel;
using System.Drawing.Design;

namespace sydetro.Type
{
    /// <summary>
    /// 데이터 불러오기 요청 데이터
    /// </summary>
    [Serializable, ProtoContract]
    public class ReadRequestData : HwCommStruct
    {
        /// <summary>
        /// Keys, DataLimit and Compressor start null, and Conditions starts as an empty list, so
        /// code that builds a request must supply the settings it needs.
        /// </summary>
        private string _JobKey = null; //; ReadRequestData 조회 요청 키
        private uint _SimNo = 0; //; 시뮬레이션 여부
        private DataTableType _DataType = DataTableType.OnePointData; //; Enum DataTableType 사용
        private KeySetInfo _Keys = null; //; 전체 Unique 키(다중지원)
        private DataLimitSetting _DataLimit = null; //; Class DataLimitSetting 변수 사용
        private List<ConditionSetting> _Conditions = new List<ConditionSetting>(); //; Class ConditionSetting 변수 사용
        /// <summary>
        /// Null by default; nothing in this class creates a compressor setting.
        /// </summary>
        private DataCompressorSetting _Compressor = null; //; Class DataCompression Setting 변수 사용
        
        public ReadRequestData() : base()
        {
            base.StructID = 260;
            base.ProductID = "iasm"; 
            base.StructVariable = "ReadRequestData";
            base.StructName = "Read 요청 데이터";
            base.StructDescription = "[통신] BD에 데이터를 요청하는 클래스.";
            base.Version = 1;
            base.UseDBAutomation = HwDBAutomation.KeyPropertyDB; //기록종류사용금지.
            base.TableName = "";
            base.UseHistory = false;
        }


        #region Properties
        /// <summary>ReadRequestData 조회 요청 키</summary>
        [Category(""), Description("ReadRequestData 조회 요청 키"), Localizable(true), Browsable(true)]
        [ProtoMember(10, IsRequired = true)]
        public string JobKey
        {
            get { return this._JobKey; }
            set
            {                 
                // Strings compare by value here, and the new value is stored whenever it differs;
                // SetChanged is skipped only when ChangeObjectDetail returns false.
                if (this._JobKey != value)
                {
                    if (this.ChangeObjectDetail(this._JobKey, value))
                        this.SetChanged("JobKey", this._JobKey, value);

                    this._JobKey = value;
                } 
            }
        }

        /// <summary>시뮬레이션 여부</summary>
        [Category(""), Description("시뮬레이션 여부"), Localizable(true), Browsable(true)]
        [ProtoMember(11, IsRequired = true)]
        public uint SimNo
        {
            get { return this._SimNo; }
            set
            {                 
                // IsRequired on the ProtoMember means protobuf-net writes this number even when it
                // is 0, so receivers always get it.
                if (this._SimNo != value)
                {
                    if (this.ChangeObjectDetail(this._SimNo, value))
                        this.SetChanged("SimNo", this._SimNo, value);

                    this._SimNo = value;
                } 
            }
        }

        /// <summary>Enum DataTableType 사용</summary>
        [Category(""), Description("Enum DataTableType 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(15, IsRequired = true)]
        public DataTableType DataType
        {
            get { return this._DataType; }
            set
            {                 
                // Enum inequality compares underlying numbers; switching back to OnePointData
                // records a change like any other value.
                if (this._DataType != value)
                {
                    if (this.ChangeObjectDetail(this._DataType, value))
                        this.SetChanged("DataType", this._DataType, value);

                    this._DataType = value;
                } 
            }
        }

        /// <summary>전체 Unique 키(다중지원)</summary>
        [Category(""), Description("전체 Unique 키(다중지원)"), Localizable(true), Browsable(true)]
        [ProtoMember(20, IsRequired = true)]
        public KeySetInfo Keys
        {
            get { return this._Keys; }
            set
            {                 
                if (this._Keys != value)
                {
                    if (this.ChangeObjectDetail(this._Keys, value))
                        this.SetChanged("Keys", this._Keys, value);

                    this._Keys = value;
                } 
            }
        }

        /// <summary>Class DataLimitSetting 변수 사용</summary>
        [Category(""), Description("Class DataLimitSetting 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(30, IsRequired = true)]
        public DataLimitSetting DataLimit
        {
            get { return this._DataLimit; }
            set
            {                 
                if (this._DataLimit != value)
                {
                    if (this.ChangeObjectDetail(this._DataLimit, value))
                        this.SetChanged("DataLimit", this._DataLimit, value);

                    this._DataLimit = value;
                } 
            }
        }

        /// <summary>Class ConditionSetting 변수 사용</summary>
        [Category(""), Description("Class ConditionSetting 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(40, IsRequired = true)]
        public List<ConditionSetting> Conditions
        {
            get { return this._Conditions; }
            set
            {                 
                // List<T> inequality is by reference, so conditions added to the existing list are
                // never recorded; only a replacement list is.
                if (this._Conditions != value)
                {
                    if (this.ChangeObjectDetail(this._Conditions, value))
                        this.SetChanged("Conditions", this._Conditions, value);

                    this._Conditions = value;
                } 
            }
        }

        /// <summary>Class DataCompression Setting 변수 사용</summary>
        [Category(""), Description("Class DataCompression Setting 변수 사용"), Localizable(true), Browsable(true)]
        [ProtoMember(50, IsRequired = true)]
        public DataCompressorSetting Compressor
        {
            get { return this._Compressor; }
            set
            {                 
                // A null assignment counts as a change when a setting was present, and the old
                // setting is passed to SetChanged.
                if (this._Compressor != value)
                {
                    if (this.ChangeObjectDetail(this._Compressor, value))
                        this.SetChanged("Compressor", this._Compressor, value);

                    this._Compressor = value;
                } 
            }
        }
         

        #endregion


        #region Init

        /// <summary>
        /// Writes the initialiser defaults back directly, with a new empty Conditions list, then
        /// drops all recorded changes; no setter runs, so nothing is recorded during the reset.
        /// </summary>
        public override void InitProperty()
        {
            this._JobKey = null;
            this._SimNo = 0;
            this._DataType = DataTableType.OnePointData;
            this._Keys = null;
            this._DataLimit = null;
            this._Conditions = new List<ConditionSetting>();
            this._Compressor = null;

            this.ClearChanged();
        }

        /// <summary>
        /// Must run before the lookups below, which scan base.AllProperty.
        /// </summary>
        protected override void MakeProperty()
        {
            base.AllProperty = SystemCOMMCODEINFO.GetPropertyInfo(typeof(ReadRequestData));
        }

        /// <summary>
        /// Compares the ToTrimLower forms of the argument and of each Field, and returns the first
        /// match or null.
        /// </summary>
        public TextBoxExSimple GetPropertyInfo(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int x = 0; x < base.AllProperty.Count; x++)
            {
                if (base.AllProperty[x].Field.ToTrimLower() == propertyName)
                    return base.AllProperty[x];
            }
            return null;
        }
        /// <summary>
        /// Returns the first match's Unit; an unknown name and an empty unit both give an empty
        /// string.
        /// </summary>
        public string GetPropertyUnit(string propertyName)
        {
            propertyName = propertyName.ToTrimLower();
            for (int x = 0; x < base.AllProperty.Count; x++)
            {
                if (base.AllProperty[x].Field.ToTrimLower() == propertyName)
                    return base.AllProperty[x].Unit;
            }
            return "";
        }


        #endregion


    } 
}
